/*
 * WPF user control code-behind whose only work is loading the XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.View
{
    public partial class SelectDataBackupToCloudView : UserControl
    {
        public SelectDataBackupToCloudView()
        {
            InitializeComponent();
        }
    }
}
