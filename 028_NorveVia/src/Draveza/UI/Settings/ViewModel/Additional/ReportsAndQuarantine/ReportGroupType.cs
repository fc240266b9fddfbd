/*
 * Lists ten report groups, numbered 0 to 9 in written order; AllReports is 0, so an unset value
 * reads as AllReports.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.ReportsAndQuarantine
{
    public enum ReportGroupType
    {
        AllReports, 
        SystemAudit,
        AdvancedProtection,
        BaseProtection,
        SecurityControl,
        EndpointSensor,
        Update,
        Scan,
        IntegrityCheck,
        DataEncryption
    }
}
