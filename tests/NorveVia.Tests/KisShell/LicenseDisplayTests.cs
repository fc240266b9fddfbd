using NorveVia.Kis.UI.Licensing.Converters;
using NorveVia.Kis.UI.Licensing.Enums;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    public class LicenseDisplayTests
    {
        [Theory]
        [InlineData(LicenseState.Absent, Severity.Critical)]
        [InlineData(LicenseState.GracePeriod, Severity.Critical)]
        [InlineData(LicenseState.Expired, Severity.Critical)]
        [InlineData(LicenseState.TooManyApps, Severity.Critical)]
        [InlineData(LicenseState.Active, Severity.Unknown)]
        public void ProblemLicenceStatesAreCriticalAndOthersUnknown(LicenseState state, Severity expected)
        {
            Assert.Equal(expected, ProductStateConversion.ConvertStateToSeverity(state));
        }

        [Theory]
        [InlineData(KeyType.Trial, true, DisplayedLicenseType.TrialNonSubscription)]
        [InlineData(KeyType.TrialSubscriptionBased, false, DisplayedLicenseType.StandAlone)]
        [InlineData(KeyType.LimitedSubscriptionBased, true, DisplayedLicenseType.StandAloneOptOut)]
        [InlineData(KeyType.Commercial, false, DisplayedLicenseType.Regular)]
        [InlineData(KeyType.Commercial, true, DisplayedLicenseType.OptOut)]
        public void DisplayedLicenceTypeFollowsKeyTypeAndOptOut(KeyType keyType, bool optOut, DisplayedLicenseType expected)
        {
            Assert.Equal(expected, DisplayedLicenseTypeConverter.Convert(keyType, optOut));
        }
    }
}
