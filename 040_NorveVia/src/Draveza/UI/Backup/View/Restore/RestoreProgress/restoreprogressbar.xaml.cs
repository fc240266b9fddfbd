/*
 * A restore progress bar user control defined in XAML. Constructing it only runs
 * InitializeComponent to build the element tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.RestoreProgress
{
    /// <summary>
    /// Логика взаимодействия для RestoreProgressBar.xaml
    /// </summary>
    public sealed partial class RestoreProgressBar : System.Windows.Controls.UserControl
    {
        public RestoreProgressBar()
        {
            InitializeComponent();
        }
    }
}
