/*
 * Exposes the subscription details of a license state object as properties that read the state on
 * every access. A missing creation or expiration date on the current subscription key or ticket is
 * returned as DateTime.MinValue instead of null.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.License;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicenseSubscriptionInfo
    {
        private readonly InternalLicenseState _licenseState;

        public LicenseSubscriptionInfo(InternalLicenseState licenseState)
        {
            Guard.ArgumentIsNotNull(licenseState, nameof(licenseState));

            _licenseState = licenseState;
        }

        public bool IsSubscriptionLicense => _licenseState.IsSubscriptionLicense();

        public SubscriptionStatus Status => _licenseState.SubscriptionStatus;

        public uint ToleranceDays => _licenseState.SubscriptionToleranceDays;

        /// <summary>
        /// A null CreationDate becomes default(DateTime), which is DateTime.MinValue, so callers
        /// must treat that value as "no date".
        /// </summary>
        public DateTime ValidFromDate => _licenseState.CurrentSubscriptionKeyOrTicket.CreationDate ?? default(DateTime);

        public DateTime ValidToDate => _licenseState.CurrentSubscriptionKeyOrTicket.ExpirationDate ?? default(DateTime);
    }
}
