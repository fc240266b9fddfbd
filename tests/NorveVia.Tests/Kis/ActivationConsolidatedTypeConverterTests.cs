using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's licence activation chat names its scenario: the startup type counts only for the
    /// startup scenario, and unknown values throw.
    /// </summary>
    public class ActivationConsolidatedTypeConverterTests
    {
        [Theory]
        [InlineData(ActivationScenarioType.StartupScenario, StartupScenarioType.Trial, ActivationConsolidatedType.TrialStartupScenario)]
        [InlineData(ActivationScenarioType.ActivateLicense, StartupScenarioType.Trial, ActivationConsolidatedType.ActivateLicense)]
        [InlineData(ActivationScenarioType.FromUcpToGetLicense, StartupScenarioType.Unknown, ActivationConsolidatedType.ReceiveCodeFromUcp)]
        public void TheStartupTypeCountsOnlyForTheStartupScenario(ActivationScenarioType scenario, StartupScenarioType startup, ActivationConsolidatedType expected)
        {
            Assert.Equal(expected, ActivationConsolidatedTypeConverter.ConvertToActivationConsolidatedType(scenario, startup));
        }

        [Theory]
        [InlineData(ActivationScenarioType.StartupScenario, StartupScenarioType.Unknown)]
        [InlineData(ActivationScenarioType.Reactivation, StartupScenarioType.Trial)]
        public void AScenarioOrStartupTypeWithoutACaseThrows(ActivationScenarioType scenario, StartupScenarioType startup)
        {
            Assert.Throws<UnexpectedValueException>(() => ActivationConsolidatedTypeConverter.ConvertToActivationConsolidatedType(scenario, startup));
        }
    }
}
