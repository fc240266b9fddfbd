/*
 * A user control for the restore files view, with all content coming from its XAML. The
 * constructor just runs InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.SelectRestoreFiles
{
    /// <summary>
    /// Логика взаимодействия для RestoreFilesView.xaml
    /// </summary>
    public sealed partial class RestoreFilesView : System.Windows.Controls.UserControl
    {
        public RestoreFilesView()
        {
            InitializeComponent();
        }
    }
}
