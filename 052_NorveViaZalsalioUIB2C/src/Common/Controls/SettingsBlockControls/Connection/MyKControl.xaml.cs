/*
 * Code-behind for a WPF user control; construction only loads its XAML content.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Common.Controls.SettingsBlockControls.Connection
{
    public partial class MyKControl : UserControl
    {
        public MyKControl() => InitializeComponent();
    }
}
