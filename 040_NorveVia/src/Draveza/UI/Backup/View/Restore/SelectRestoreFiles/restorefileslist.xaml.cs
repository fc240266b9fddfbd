/*
 * A user control listing the files to restore, defined in XAML. Constructing it only calls
 * InitializeComponent to build its elements.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.SelectRestoreFiles
{
    /// <summary>
    /// Логика взаимодействия для RestoreFilesList.xaml
    /// </summary>
    public sealed partial class RestoreFilesList : System.Windows.Controls.UserControl
    {
        public RestoreFilesList()
        {
            InitializeComponent();
        }
    }
}
