using NorveVia.Kis.UI.Services.License;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Licensing.Services
{
    /// <summary>
    /// Exposes ticket details of a license state object, reading it on every access. Its validity
    /// dates come from the same current key-or-ticket that LicenseSubscriptionInfo uses, with
    /// missing dates returned as DateTime.MinValue.
    /// </summary>
    public sealed class LicenseTicketInfo
    {
        private readonly InternalLicenseState _licenseState;

        public LicenseTicketInfo(InternalLicenseState licenseState)
        {
            Guard.ArgumentIsNotNull(licenseState, nameof(licenseState));

            _licenseState = licenseState;
        }

        /// <summary>
        /// A null LicenseId yields false; otherwise, only the RemovableDevice format counts as
        /// ticket-based.
        /// </summary>
        public bool IsTicketBasedLicense => _licenseState.LicenseId != null && _licenseState.LicenseId.Format == LicenseFormat.RemovableDevice;

        public string TicketId => _licenseState.TicketId;

        public string TicketSequenceId => _licenseState.TicketSequenceId;

        /// <summary>
        /// This reads the same CurrentSubscriptionKeyOrTicket as LicenseSubscriptionInfo, so both
        /// return identical dates.
        /// </summary>
        public DateTime ValidFromDate => _licenseState.CurrentSubscriptionKeyOrTicket.CreationDate ?? default(DateTime);

        public DateTime ValidToDate => _licenseState.CurrentSubscriptionKeyOrTicket.ExpirationDate ?? default(DateTime);
    }
}
