/*
 * Code-behind for a dialog defined wholly in XAML; constructing it just runs InitializeComponent,
 * which builds the element tree from that markup.
 */
using NorveVia.UI.Framework;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
    /// <summary>
    /// Логика взаимодействия для AskNeedSaveChangesInteractivityDialog.xaml
    /// </summary>
    public sealed partial class AskNeedSaveChangesInteractivityDialog
    {
        public AskNeedSaveChangesInteractivityDialog()
        {
            InitializeComponent();
        }
    }
}
