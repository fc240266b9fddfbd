/*
 * Choice of days or weeks as the unit for a history period.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    public enum HistoryTimeUnit
    {
        Days,
        Weeks
    }
}
