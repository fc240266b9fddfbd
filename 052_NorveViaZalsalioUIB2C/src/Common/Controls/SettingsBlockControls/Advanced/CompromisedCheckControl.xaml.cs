/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Common.Controls.SettingsBlockControls.Advanced
{
    public partial class CompromisedCheckControl : UserControl
    {
        public CompromisedCheckControl() => InitializeComponent();
    }
}
