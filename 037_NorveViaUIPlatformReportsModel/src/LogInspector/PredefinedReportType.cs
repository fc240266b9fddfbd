/*
 * Predefined log report kinds numbered from zero; None comes last at 7, so
 * default(PredefinedReportType) is BruteForce.
 */
namespace NorveVia.UI.Platform.Reports.Model.LogInspector
{
  public enum PredefinedReportType
  {
    BruteForce,
    WindowsEventLog,
    NewServiceInstalled,
    ExplicitCredentials,
    PossibleKerberosForged,
    ChangesPrivilegedAdmGroup,
    NetworkLogonSession,
    None,
  }
}
