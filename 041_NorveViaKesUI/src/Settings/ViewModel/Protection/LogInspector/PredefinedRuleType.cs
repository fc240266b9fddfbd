/*
 * Predefined log inspector rules, each watching for one kind of suspicious event pattern.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public enum PredefinedRuleType
    {
        ChangesPrivilegedAdmGroup,
        ExplicitCredentialsDetected,
        NewServiceInstalled,
        PossibleKerberosForged,
        WindowsEventLogAbuse,
    }
}
