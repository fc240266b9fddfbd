using NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// An integrity-monitor rule's mode as the rules list shows it: denying operations blocks them,
    /// except on a read-only monitored object, where it only writes to the report.
    /// </summary>
    public class RuleModeExtensionTests
    {
        [Theory]
        [InlineData(MonitoringMode.ReadOnly, true, RuleMode.WriteToReport)]
        [InlineData(MonitoringMode.ReadOnly, false, RuleMode.Monitor)]
        [InlineData((MonitoringMode)1, true, RuleMode.Block)]
        [InlineData((MonitoringMode)1, false, RuleMode.Monitor)]
        public void DenyingOperationsBlocksUnlessTheObjectIsReadOnly(MonitoringMode mode, bool deny, RuleMode expected)
        {
            Assert.Equal(expected, mode.ToRuleMode(deny));
        }
    }
}
