/*
 * WPF user control code-behind; its constructor only runs InitializeComponent on the XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.View
{
    public partial class SelectDataBackupView : UserControl
    {
        public SelectDataBackupView()
        {
            InitializeComponent();
        }
    }
}
