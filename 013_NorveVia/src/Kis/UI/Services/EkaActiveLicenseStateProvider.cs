/*
 * Exposes the primary license state of an IDetailedLicenseStateProvider as flat properties and
 * forwards its Changed event as a parameterless LicenseChanged. Every property reads the provider
 * again through State and DetailedInfo, so values reflect the latest license states with no
 * caching. When the license states, the primary state or its detailed info are null, each property
 * returns a fallback value instead of throwing.
 */
namespace NorveVia.Kis.UI.Services
{
    using System;
    using NorveVia.Kis.BL.Contracts.Account;
    using NorveVia.Kis.BL.Contracts.Account.Attributes;
    using NorveVia.Kis.BL.Contracts.Account.Models;
    using NorveVia.Kis.BL.Contracts.Account.Models.AdditionalInfo;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Guards;

    public sealed class EkaActiveLicenseStateProvider
    {
        private readonly IDetailedLicenseStateProvider _detailedLicenseStateProvider;

        public EkaActiveLicenseStateProvider(IDetailedLicenseStateProvider detailedLicenseStateProvider)
        {
            Guard.ArgumentIsNotNull(detailedLicenseStateProvider);

            _detailedLicenseStateProvider = detailedLicenseStateProvider;
            // Subscribed in the constructor, so LicenseChanged fires for every change from the
            // moment the object exists.
            _detailedLicenseStateProvider.Changed += OnLicenseChanged;
        }

        public event Action LicenseChanged;

        /// <summary>
        /// Zero means either no remaining days or no license info; the two cases cannot be told
        /// apart here.
        /// </summary>
        public uint RemainingDaysCount => DetailedInfo?.RemainingDays ?? 0;
        public ProductArea RemainingDaysArea => State?.RemainingDaysArea ?? default;
        public DateTime LicenseExpirationDate => DetailedInfo?.ExpirationDate ?? default;
        public InvalidReason InvalidReason => DetailedInfo?.InvalidReason ?? default;
        /// <summary>
        /// Falls back to Unknown rather than the enum default when there is no primary state.
        /// </summary>
        public DetailedLicenseStatus Status => State?.Status ?? DetailedLicenseStatus.Unknown;
        public LicenseStateSeverity Severity => State?.Severity ?? default;
        public KeyType KeyType => DetailedInfo?.KeyType ?? default;
        /// <summary>
        /// False when detailed info is missing, because a null KeyType never equals Trial.
        /// </summary>
        public bool IsTrial => DetailedInfo?.KeyType == KeyType.Trial;
        public bool IsTrialOptOut => DetailedInfo?.IsTrialOptOut ?? default;
        public bool HasCommunication => State?.HasCommunication ?? default;
        public bool IsAbLicense => State?.IsAbLicense ?? default;
        public bool CanShareLicense => State?.CanShareLicense ?? default;
        public DisplayedLicenseStatus DisplayedStatus => State?.DisplayedStatus ?? default;

        private DetailedPrimaryLicenseState State => _detailedLicenseStateProvider.LicenseStates?.PrimaryLicenseState;
        private DetailedLicenseInfo DetailedInfo => State?.DetailedLicenseInfo;

        private void OnLicenseChanged(object sender, DataEventArgs<LicenseStates> eventArgs)
        {
            // The event data is dropped; handlers read the new values through the properties.
            LicenseChanged?.Invoke();
        }
    }
}
