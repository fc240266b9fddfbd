/*
 * The body of the restore file selection, a user control whose whole layout, styling and data
 * bindings are declared in XAML. The constructor only calls InitializeComponent to build it.
 */
using NorveVia.Kis.UI.Backup.Application.Restore.SelectRestoreFilesWorkflow;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.SelectRestoreFiles
{
    /// <summary>
    /// Логика взаимодействия для SelectRestoreFilesBody.xaml
    /// </summary>
    public sealed partial class SelectRestoreFilesBody : System.Windows.Controls.UserControl
    {
        public SelectRestoreFilesBody()
        {
            InitializeComponent();
        }
    }
}
