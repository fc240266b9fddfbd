/*
 * Code-behind for the dialog; InitializeComponent loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Shell.Settings.UnsavedSettings
{
    public partial class TotalDisabledRulesConfirmationDialog : UserControl
    {
        public TotalDisabledRulesConfirmationDialog()
        {
            InitializeComponent();
        }
    }
}
