/*
 * Code-behind for a user control that only loads its markup; no DataContext is assigned here.
 */
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
    /// <summary>
    /// Interaction logic for TaskSettings.xaml
    /// </summary>
    public sealed partial class TaskSettings : UserControl
    {
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public TaskSettings()
        {
            // Any code added to this constructor that uses named elements must come after this
            // call.
            InitializeComponent();
        }
    }
}
