/*
 * Code-behind for a WPF user control; the constructor just loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Common.Controls.SettingsBlockControls.Advanced
{
    public partial class IpmControl : UserControl
    {
        public IpmControl() => InitializeComponent();
    }
}
