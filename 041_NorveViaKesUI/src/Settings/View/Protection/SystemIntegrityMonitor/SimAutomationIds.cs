/*
 * Automation ids for the controls of system integrity monitor rules; the value of each constant
 * equals its own name.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor
{
    public static class SimAutomationIds
    {
        public const string RuleNameTextInputId = "RuleNameTextInputId";
        public const string RuleEventSeveritySelectId = "RuleEventSeveritySelectId";
        public const string RealTimeEventSeveritySelectId = "RealTimeEventSeveritySelectId";
        public const string HashModeSelectId = "HashModeSelectId";
    }
}
