/*
 * WPF window code-behind that only loads its XAML layout through InitializeComponent.
 */
using System.Windows;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.View
{
    public partial class CloudBackupFailedItemsWindow : Window
    {
        public CloudBackupFailedItemsWindow()
        {
            InitializeComponent();
        }
    }
}
