using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Kis.UI.Zalsalio.StateMachine;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class ZalsalioIntegrationStateTests
    {
        [Theory]
        [InlineData(ZalsalioIntegrationStatus.DownloadError, ZalsalioIntegrationStatus.StartDownloading)]
        [InlineData(ZalsalioIntegrationStatus.DownloadCancelled, ZalsalioIntegrationStatus.StartDownloading)]
        [InlineData(ZalsalioIntegrationStatus.InstallError, ZalsalioIntegrationStatus.StartInstalling)]
        [InlineData(ZalsalioIntegrationStatus.LegacyInstalled, ZalsalioIntegrationStatus.StartDownloading)]
        public void UserActionLeadsToTheSharedStateOfTheNextStatus(ZalsalioIntegrationStatus status, ZalsalioIntegrationStatus next)
        {
            var factory = ZalsalioIntegrationStateFactory.Instance;

            var state = factory.GetState(status).OnUserInteraction();

            Assert.True(state.HasValue);
            Assert.Same(factory.GetState(next), state.Value);
        }

        [Fact]
        public void EndStatesHaveNoNextStepAndErrorsKeepTheirDefaultError()
        {
            var factory = ZalsalioIntegrationStateFactory.Instance;

            Assert.False(factory.GetState(ZalsalioIntegrationStatus.Installed).OnUserInteraction().HasValue);
            Assert.Equal(ZalsalioInstallationError.InstallerFailure, factory.GetState(ZalsalioIntegrationStatus.InstallError).Error);
            Assert.Equal(ZalsalioInstallationError.NoError, factory.GetState(ZalsalioIntegrationStatus.Installing).Error);
        }
    }
}
