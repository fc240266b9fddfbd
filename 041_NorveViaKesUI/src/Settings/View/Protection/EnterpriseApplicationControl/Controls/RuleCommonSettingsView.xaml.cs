/*
 * Code-behind for a WPF UserControl whose constructor just loads its XAML-defined layout.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Settings.View.Protection.EnterpriseApplicationControl.Controls
{
    public partial class RuleCommonSettingsView : System.Windows.Controls.UserControl
    {
        public RuleCommonSettingsView() { InitializeComponent(); }
    }
}
