/*
 * A user control for choosing the destination path, built wholly from XAML. Its constructor just
 * loads that markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.SelectDestinationPath
{
    /// <summary>
    /// Логика взаимодействия для SelectDestinationPath.xaml
    /// </summary>
    public sealed partial class SelectDestinationPath : System.Windows.Controls.UserControl
    {
        public SelectDestinationPath()
        {
            InitializeComponent();
        }
    }
}
