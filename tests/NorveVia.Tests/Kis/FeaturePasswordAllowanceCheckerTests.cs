using System.Reflection;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Platform.Services.Password;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    public class FeaturePasswordAllowanceCheckerTests
    {
        [Theory]
        [InlineData(FeatureId.Settings, true, SecureDesktopRequestReason.SettingsFeature)]
        [InlineData(FeatureId.ProtectionTaskManager, true, SecureDesktopRequestReason.ProgramManager)]
        [InlineData(FeatureId.Reports, true, SecureDesktopRequestReason.ReportsFeature)]
        [InlineData(FeatureId.Reports, false, null)]
        [InlineData(FeatureId.VulnerabilityScan, true, null)]
        public async Task OnlyAProtectedFeatureWithASecureDesktopReasonAsksForThePassword(
            FeatureId id, bool isPasswordProtected, SecureDesktopRequestReason? expectedReason)
        {
            var checker = DispatchProxy.Create<IPasswordAllowanceChecker, FakeProxy>();
            var checkerFake = (FakeProxy)(object)checker;
            checkerFake.Values["CheckActionAllowedAsync"] = Task.FromResult(false);
            var feature = DispatchProxy.Create<IProductFeature, FakeProxy>();
            ((FakeProxy)(object)feature).Values["Id"] = id;
            ((FakeProxy)(object)feature).Values["IsPasswordProtected"] = isPasswordProtected;

            var allowed = await new FeaturePasswordAllowanceChecker(checker).CheckAsync(feature);

            if (expectedReason == null)
            {
                Assert.True(allowed);
                Assert.Empty(checkerFake.Args);
            }
            else
            {
                Assert.False(allowed);
                Assert.Equal(new object[] { expectedReason.Value, SecureDesktopRequestMode.Background },
                    checkerFake.Args["CheckActionAllowedAsync"]);
            }
        }
    }
}
