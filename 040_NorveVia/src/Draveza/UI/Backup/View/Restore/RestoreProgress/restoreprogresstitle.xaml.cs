/*
 * A restore progress title user control whose content all comes from XAML. Its constructor only
 * loads that markup via InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.RestoreProgress
{
    /// <summary>
    /// Логика взаимодействия для RestoreProgressTitle.xaml
    /// </summary>
    public sealed partial class RestoreProgressTitle : System.Windows.Controls.UserControl
    {
        public RestoreProgressTitle()
        {
            InitializeComponent();
        }
    }
}
