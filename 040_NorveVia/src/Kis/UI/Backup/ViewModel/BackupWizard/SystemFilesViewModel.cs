/*
 * System-files entry that adds nothing to the inherited Selected flag and SelectionChanged event.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

public sealed class SystemFilesViewModel : FileTypeViewModel
{
}
