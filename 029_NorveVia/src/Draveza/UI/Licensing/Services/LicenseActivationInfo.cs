/*
 * Exposes the activation details of one license state object as read-only properties. Each getter
 * forwards to the wrapped InternalLicenseState on every access, so the values follow that object
 * rather than being fixed when this wrapper is built.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.License;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicenseActivationInfo
    {
        /// <summary>
        /// The wrapped state is shared with the other per-area wrappers built from the same object,
        /// such as the subscription and ticket info.
        /// </summary>
        private readonly InternalLicenseState _licenseState;

        public LicenseActivationInfo(InternalLicenseState licenseState)
        {
            Guard.ArgumentIsNotNull(licenseState, nameof(licenseState));

            _licenseState = licenseState;
        }

        public bool IsActivated => _licenseState.HasActiveLicense();

        public KeyType KeyType => _licenseState.KeyType;

        public DateTime ActivationDate => _licenseState.ActivationDate;

        public DateTime InstallationDate => _licenseState.InstallationDate;

        public DateTime ExpirationDate => _licenseState.ExpirationDate;

        public bool HasExpirationDate => _licenseState.HasLicenseExpirationDate();

        public uint RemainingDaysCount => _licenseState.RemainingDaysCount;

        public string LicenseNumber => _licenseState.LicenseNumber;

        public uint LicensePcCount => _licenseState.LicensePcCount;

        /// <summary>
        /// A missing lifespan reads as 0 days, so callers cannot tell an absent lifespan from a
        /// zero-length one.
        /// </summary>
        public uint LicenseLifeSpanInDays => _licenseState.LifespanInDays ?? 0;

        public InvalidReason InvalidReason => _licenseState.LicenseInvalidReason;
    }
}
