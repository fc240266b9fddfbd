/*
 * Lists the states a backup storage model can be in.
 */
namespace NorveVia.Kis.UI.Backup.Models.Storages
{
    public enum State
    {
        Real,
        Creating,
        Disconnected,
        Deleted
    }
}
