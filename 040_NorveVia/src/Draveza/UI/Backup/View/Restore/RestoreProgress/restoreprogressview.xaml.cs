/*
 * The user control for the restore progress view, defined in XAML. The constructor only calls
 * InitializeComponent to create its elements.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.RestoreProgress
{
    /// <summary>
    /// Логика взаимодействия для RestoreProgressView.xaml
    /// </summary>
    public sealed partial class RestoreProgressView : System.Windows.Controls.UserControl
    {
        public RestoreProgressView()
        {
            InitializeComponent();
        }
    }
}
