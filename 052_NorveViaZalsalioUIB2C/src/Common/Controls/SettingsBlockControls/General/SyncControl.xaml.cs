/*
 * Code-behind for a WPF user control that only loads its XAML content.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Common.Controls.SettingsBlockControls.General
{
    public partial class SyncControl : UserControl
    {
        public SyncControl() => InitializeComponent();
    }
}
