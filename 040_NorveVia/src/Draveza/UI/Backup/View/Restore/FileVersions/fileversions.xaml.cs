/*
 * A user control for file versions, made entirely in XAML. Its constructor only loads that markup
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.FileVersions
{
    /// <summary>
    /// Логика взаимодействия для FileVersions.xaml
    /// </summary>
    public sealed partial class FileVersions : System.Windows.Controls.UserControl
    {
        public FileVersions()
        {
            InitializeComponent();
        }
    }
}
