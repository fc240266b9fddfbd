/*
 * Lists properties of the reserve license of a slot. It reads the reserve check record and returns
 * nothing when that slot holds no license. Otherwise it yields only the ticket id and ticket
 * sequence id. Both rows are debug-only, so with debug info off the result is always empty.
 */
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Optional;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Properties
{
    public sealed class KesReserveLicensePropertiesProvider : KesLicensePropertiesProvider
    {
    
        public KesReserveLicensePropertiesProvider(ProductEnvironment productEnvironment, KesLicenseStateProvider licenseStateProvider)
            : base(productEnvironment, licenseStateProvider)
        {
        }

		public override IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties(bool isPrimary, string slotId)
        {
            var licenseState = LicenseStateProvider.GetLicenseState();
            var checkLicenseInstanceInfo = licenseState.GetCheckLicenseInstanceInfo(isPrimary, slotId);
            var checkInfo = checkLicenseInstanceInfo.ReserveLicenseCheckInfo;
            if (!checkInfo.HasLicense())
                return Enumerable.Empty<BaseLicensePropertyInfo>();

            // This calls the private overload that takes a check record, not the public method,
            // because the parameter lists differ.
            var properties = GetLicenseProperties(checkInfo);
            return properties.Where(licenseProperty => licenseProperty.HasValue).Select(licenseProperty => licenseProperty.Value);
        }

        private IEnumerable<Option<BaseLicensePropertyInfo>> GetLicenseProperties(CheckInfoT reserveLicenseCheckInfo)
        {
            // Both rows read the same key info, so it is taken once and passed to the inherited
            // debug-only getters.
            var keyInfo = reserveLicenseCheckInfo.KeyInfo;
            yield return GetTicketId(keyInfo);
            yield return GetTicketSequenceId(keyInfo);
        }
    }
}
