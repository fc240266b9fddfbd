/*
 * Adds IsActivated to IActiveLicenseStateProvider, treating every license state except the five
 * listed ones as activated.
 */
namespace NorveVia.Kis.UI.Services
{
    using NorveVia.Kis.UI.Services.License;
    using NorveVia.Kis.UI.Services.Multilicensing;
    using NorveVia.Kis.UI.Services.Subscription;
    using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
    using NorveVia.Platform.NativeInterop.Eka.Subscription;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services;
    using ProductState = NorveVia.UI.Platform.Services.ProductState;

    public static class LicenseStateProviderExtension
    {
        public static bool IsActivated(this IActiveLicenseStateProvider activeLicenseStateProvider)
        {
            // This list differs from HasActiveLicense: NotActivated and Unknown count as not
            // activated here, while Absent and NoState are not listed and so count as activated.
            return activeLicenseStateProvider.LicenseState switch
            {
                LicenseState.NotActivated or
                LicenseState.Blocked or
                LicenseState.Unknown or
                LicenseState.NotActivatedGpBlocked or
                LicenseState.BlockedGpBlocked => false,
                _ => true
            };
        }
    }
}
