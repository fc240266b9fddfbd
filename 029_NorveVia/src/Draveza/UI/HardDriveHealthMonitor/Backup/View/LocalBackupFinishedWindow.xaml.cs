/*
 * WPF window code-behind; the constructor only loads the window's XAML layout.
 */
using System.Windows;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.View
{
    public partial class LocalBackupFinishedWindow : Window
    {
    	public LocalBackupFinishedWindow()
        {
            InitializeComponent();
        }
    }
}
