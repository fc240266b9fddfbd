/*
 * Has one parameterless notification, so observers learn only that statistics changed, not what
 * changed.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    public interface IBackupDataSetObserver
    {
        void StatisticsChanged();
    }
}
