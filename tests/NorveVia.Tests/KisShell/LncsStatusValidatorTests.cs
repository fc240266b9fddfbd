using System.Reflection;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The licence notifications' validity check: every state but Lncs is valid, and Lncs only
    /// for a licence of another product.
    /// </summary>
    public class LncsStatusValidatorTests
    {
        [Theory]
        [InlineData(LicenseState.SubscriptionActive, InvalidReason.Expired, true)]
        [InlineData(LicenseState.Lncs, InvalidReason.WrongProduct, true)]
        [InlineData(LicenseState.Lncs, InvalidReason.Expired, false)]
        [InlineData(LicenseState.Lncs, InvalidReason.Valid, false)]
        public void OnlyLncsForThisProductIsInvalid(LicenseState state, InvalidReason reason, bool expected)
        {
            var provider = DispatchProxy.Create<IActiveLicenseStateProvider, FakeProxy>();
            ((FakeProxy)(object)provider).Values["LicenseState"] = state;
            ((FakeProxy)(object)provider).Values["InvalidReason"] = reason;

            Assert.Equal(expected, new LncsStatusValidator(provider).HasValidLicenseStatus());
        }
    }
}
