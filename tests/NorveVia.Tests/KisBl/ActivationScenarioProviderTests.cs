using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.KisBl
{
    public class ActivationScenarioProviderTests
    {
        private static ActivationScenarioProvider Provider() => new ActivationScenarioProvider(() => null);

        // The install, reinstall, OEM and remove-license graphs hold a step that builds a native
        // licence struct, so they are not built here.
        [Theory]
        [InlineData(HybridLicensingScenarioType.ForceInstall)]
        [InlineData(HybridLicensingScenarioType.RestorePage)]
        [InlineData(HybridLicensingScenarioType.ReinstallFreeAfterReset)]
        [InlineData(HybridLicensingScenarioType.SelectOtherLicense)]
        [InlineData(HybridLicensingScenarioType.ActivateFreeFromAccount)]
        [InlineData(HybridLicensingScenarioType.OemProductHasNewVersion)]
        [InlineData(HybridLicensingScenarioType.MigrationContinue)]
        [InlineData(HybridLicensingScenarioType.UcpConnection)]
        [InlineData(HybridLicensingScenarioType.Reactivation)]
        [InlineData(HybridLicensingScenarioType.ReceiveCodeFromUcp)]
        [InlineData(HybridLicensingScenarioType.ThankPageActivation)]
        [InlineData(HybridLicensingScenarioType.SuccessfulActivation)]
        [InlineData(HybridLicensingScenarioType.PortalBuy)]
        [InlineData(HybridLicensingScenarioType.ShareLicense)]
        public void EachScenarioBuildsAFullyWiredGraphUnderItsOwnType(HybridLicensingScenarioType type)
        {
            var scenario = Provider().GetScenario(type);

            Assert.Equal(type, scenario.Type);
            Assert.NotNull(scenario.InitialStep);
        }

        [Theory]
        [InlineData(HybridLicensingScenarioType.Migration)]
        [InlineData(HybridLicensingScenarioType.MigrationFromSettings)]
        [InlineData(HybridLicensingScenarioType.MigrationFromUcp)]
        public void MigrationScenariosStartMigrationInAGraphOfTheirOwn(HybridLicensingScenarioType type)
        {
            var provider = Provider();

            var first = provider.GetScenario(type);
            var second = provider.GetScenario(type);

            Assert.Equal("StartMigrationStep", first.InitialStep.GetType().Name);
            Assert.NotSame(first.InitialStep, second.InitialStep);
        }

        [Theory]
        [InlineData(HybridLicensingScenarioType.MigrationFromDetectAgent)]
        [InlineData(HybridLicensingScenarioType.SignIn)]
        [InlineData((HybridLicensingScenarioType)1000)]
        public void AScenarioTypeWithoutAGraphIsRejected(HybridLicensingScenarioType type)
        {
            Assert.Throws<UnexpectedValueException>(() => Provider().GetScenario(type));
        }
    }
}
