/*
 * Names the four pages of the backup task wizard, from file selection to task settings.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    public enum WizardStep
    {
        SelectFiles,
        SelectStorage,
        ScheduleSettings,
        TaskSettings
    }
}
