/*
 * WPF user control code-behind; the constructor only loads the control's XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.View
{
    public partial class CloudBackupFinishedView : UserControl
    {
        public CloudBackupFinishedView()
        {
            InitializeComponent();
        }
    }
}
