/*
 * A user control for the explorer tree of files to restore, made entirely in XAML. Its constructor
 * only loads the markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.SelectRestoreFiles
{
    /// <summary>
    /// Логика взаимодействия для RestoreFilesExplorerTree.xaml
    /// </summary>
    public sealed partial class RestoreFilesExplorerTree : System.Windows.Controls.UserControl
    {
        public RestoreFilesExplorerTree()
        {
            InitializeComponent();
        }
    }
}
