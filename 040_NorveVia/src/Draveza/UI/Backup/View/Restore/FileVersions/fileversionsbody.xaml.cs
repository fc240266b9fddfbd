/*
 * A body user control for file versions whose layout and bindings are all in XAML. The constructor
 * just calls InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.FileVersions
{
    /// <summary>
    /// Логика взаимодействия для FileVersionsBody.xaml
    /// </summary>
    public sealed partial class FileVersionsBody : System.Windows.Controls.UserControl
    {
        public FileVersionsBody()
        {
            InitializeComponent();
        }
    }
}
