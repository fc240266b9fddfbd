/*
 * Choices for a restore file conflict. AskUser is the first member and so the default value.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public enum ConflictResolution
    {
        AskUser,
        Overwrite,
        KeepBoth,
        Skip
    }
}
