/*
 * Base for providers that list license properties. It captures the debug-info setting once from
 * the product environment and keeps the license state provider for subclasses. It also supplies
 * ticket id and ticket sequence id rows, which appear only in debug mode.
 */
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Properties
{
    public abstract class KesLicensePropertiesProvider : IKesLicensePropertiesProvider
    {
        /// <summary>
        /// Copied once in the constructor, so later changes to the environment's setting do not
        /// reach an existing provider.
        /// </summary>
        protected readonly bool ShowLicenseDebugInfo;
        protected readonly KesLicenseStateProvider LicenseStateProvider;

        public abstract IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties(bool isPrimary, string slotId);

        protected KesLicensePropertiesProvider(ProductEnvironment productEnvironment, KesLicenseStateProvider licenseStateProvider)
        {
            Guard.ArgumentIsNotNull(productEnvironment);
            Guard.ArgumentIsNotNull(licenseStateProvider);

			// Both arguments are checked for null before this point, so the environment can be
			// read here without a null check.
			ShowLicenseDebugInfo = productEnvironment.ShowLicenseDebugInfo;
            LicenseStateProvider = licenseStateProvider;
        }

        protected Option<BaseLicensePropertyInfo> GetTicketId(KeyInfoT keyInfo)
        {
            if (!ShowLicenseDebugInfo)
                return Option<BaseLicensePropertyInfo>.None;

            // The ticket id is converted to text and upper-cased with invariant culture, so the
            // result does not depend on the user's locale.
            var licenseProperty = new StringLicensePropertyInfo(LicenseProperty.LicenseTicketId, keyInfo.Id.TicketId.Id.ToString().ToUpperInvariant());
            return Option.FromReference<BaseLicensePropertyInfo>(licenseProperty);
        }

        protected Option<BaseLicensePropertyInfo> GetTicketSequenceId(KeyInfoT keyInfo)
        {
            if (!ShowLicenseDebugInfo)
                return Option<BaseLicensePropertyInfo>.None;

            // The sequence id is formatted the same way as the ticket id: converted to text and
            // upper-cased invariantly.
            var licenseProperty = new StringLicensePropertyInfo(LicenseProperty.LicenseTicketSequenceId, keyInfo.Id.TicketId.SequenceId.ToString().ToUpperInvariant());
            return Option.FromReference<BaseLicensePropertyInfo>(licenseProperty);
        }
    }
}
