/*
 * Maps a monitoring mode and a rule's deny flag to the mode shown for the rule.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor
{
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;

    public static class RuleModeExtension
    {
        public static RuleMode ToRuleMode(this MonitoringMode monitoringMode, bool denyOperations)
        {
            // Not denying gives Monitor in every mode; denying gives WriteToReport under ReadOnly
            // and Block under any other mode.
            return monitoringMode == MonitoringMode.ReadOnly
                ? denyOperations
                    ? RuleMode.WriteToReport
                    : RuleMode.Monitor
                : denyOperations
                    ? RuleMode.Block
                    : RuleMode.Monitor;
        }
    }
}
