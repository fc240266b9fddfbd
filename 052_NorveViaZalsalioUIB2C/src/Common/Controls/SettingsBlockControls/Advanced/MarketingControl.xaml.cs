/*
 * Code-behind for a WPF user control that only builds its XAML-declared content.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Common.Controls.SettingsBlockControls.Advanced
{
    public partial class MarketingControl : UserControl
    {
        public MarketingControl() => InitializeComponent();
    }
}
