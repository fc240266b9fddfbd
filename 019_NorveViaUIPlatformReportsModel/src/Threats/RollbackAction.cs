/*
 * Lists rollback actions with fixed values from 0 to 3.
 */
namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    public enum RollbackAction
    {
        Terminate = 0,
        Delete = 1,
        Rename = 2,
        Restore = 3
    }
}
