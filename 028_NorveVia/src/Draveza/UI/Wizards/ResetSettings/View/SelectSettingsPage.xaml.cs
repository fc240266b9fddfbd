/*
 * Code-behind for a settings-selection page control, which only loads its XAML content.
 */
using System.Windows.Controls;

using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.View
{
    public partial class SelectSettingsPage : UserControl
    {
        public SelectSettingsPage()
        {
            InitializeComponent();
        }
    }
}
