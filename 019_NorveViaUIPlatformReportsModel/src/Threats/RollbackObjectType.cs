/*
 * Lists the object kinds a rollback applies to, numbered 0 to 2.
 */
namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    public enum RollbackObjectType
    {
        RegistryObject = 0,
        File = 1,
        Process = 2
    }
}
