/*
 * Code-behind for the wizard's final page, which only loads its XAML content.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.View
{
    public sealed partial class FinishPage : UserControl
    {
        public FinishPage()
        {
            InitializeComponent();
        }
    }
}
