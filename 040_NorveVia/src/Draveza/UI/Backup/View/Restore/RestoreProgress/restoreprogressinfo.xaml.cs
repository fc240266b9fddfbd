/*
 * A user control for restore progress information, built from its XAML. The constructor does
 * nothing beyond calling InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.RestoreProgress
{
    /// <summary>
    /// Логика взаимодействия для RestoreProgressInfo.xaml
    /// </summary>
    public sealed partial class RestoreProgressInfo : System.Windows.Controls.UserControl
    {
        public RestoreProgressInfo()
        {
            InitializeComponent();
        }
    }
}
