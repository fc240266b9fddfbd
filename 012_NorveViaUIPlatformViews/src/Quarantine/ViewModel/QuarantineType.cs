/*
 * Three quarantine kinds; Quarantine, the first member, is the zero default.
 */
namespace NorveVia.UI.Platform.Views.Quarantine.ViewModel
{
    public enum QuarantineType
    {
        Quarantine,
        Backup,
        ServerBackup
    }
}
