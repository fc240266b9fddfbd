/*
 * Code-behind for a WPF user control whose constructor only loads the markup-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Common.Controls.SettingsBlockControls.General
{
    public partial class ChangeMasterPasswordControlB2C : UserControl
    {
        public ChangeMasterPasswordControlB2C() => InitializeComponent();
    }
}
