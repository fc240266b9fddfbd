/*
 * Code-behind for a wizard page control whose constructor only loads its XAML content.
 */
using System.Windows.Controls;

using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.View
{
    public partial class CheckHostsPage : UserControl
    {
        public CheckHostsPage()
        {
            InitializeComponent();
        }
    }
}
