/*
 * A user control for choosing the files to restore, built from XAML markup. Its constructor does
 * nothing beyond loading that markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.SelectRestoreFiles
{
    /// <summary>
    /// Логика взаимодействия для SelectRestoreFiles.xaml
    /// </summary>
    public sealed partial class SelectRestoreFiles : System.Windows.Controls.UserControl
    {
        public SelectRestoreFiles()
        {
            InitializeComponent();
        }
    }
}
