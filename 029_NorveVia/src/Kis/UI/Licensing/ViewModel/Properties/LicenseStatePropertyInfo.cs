/*
 * Wraps a LicenseState as the LicenseStatus property, passing it to the base class as the value
 * and also keeping it as a typed property.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public sealed class LicenseStatePropertyInfo : BaseLicensePropertyInfo
    {
        public LicenseStatePropertyInfo(LicenseState licenseState) : base(LicenseProperty.LicenseStatus, licenseState)
        {
            LicenseState = licenseState;
        }

        public LicenseState LicenseState { get; private set; }
    }
}
