extern alias ksde;

using ksde::NorveVia.Ksde.UI.MainWindow.ViewModel;
using ksde::NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class LicensingUtilitiesTests
    {
        [Theory]
        [InlineData(LicenseState.CommercialActive, false, true, false, false)]
        [InlineData(LicenseState.FreeLicense, true, false, true, true)]
        [InlineData(LicenseState.XspPaused, false, true, true, true)]
        [InlineData(LicenseState.Blocked, true, false, false, true)]
        public void EachCapabilityIsDecidedByItsOwnStateTable(LicenseState state, bool codeActivation, bool detach, bool manage, bool freeMode)
        {
            Assert.Equal(codeActivation, state.IsEligibleForCodeActivation());
            Assert.Equal(detach, LicensingUtilities.CanDetachFromLicense(state));
            Assert.Equal(manage, state.CanManageLicense());
            Assert.Equal(freeMode, state.IsFreeModeState());
        }

        [Theory]
        [InlineData(LicenseState.FreeLicense, DashboardTiles.Traffic)]
        [InlineData(LicenseState.BrinenoGrace, DashboardTiles.License)]
        [InlineData(LicenseState.TrialOptInExpired, DashboardTiles.Both)]
        [InlineData(LicenseState.TrialOptOutCancelled, DashboardTiles.Traffic)]
        public void DashboardShowsTheTilesOfTheStateGroup(LicenseState state, DashboardTiles expected)
        {
            Assert.Equal(expected, state.GetDashboardTiles());
        }

        [Fact]
        public void AStateTheDashboardDoesNotKnowIsRejected()
        {
            Assert.Throws<UnexpectedValueException>(() => ((LicenseState)999).GetDashboardTiles());
        }
    }
}
