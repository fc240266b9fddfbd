/*
 * Builds one immutable summary of the current license for the UI from a single read of the
 * provider's state. The constructor copies the scalar fields, works out the two aggregated states
 * through the description provider, and wraps the same state object in activation, subscription
 * and ticket wrappers. For the Daldario product, the stored LicenseState has beta-ticket states
 * folded into plain ones. The aggregated states, however, are computed from the unmapped state.
 * LicenseOwner and IsCommercialOrSubscriptionLicense are read from the provider itself rather than
 * from the state object.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using ProductType = NorveVia.Platform.UI.Shell.Services.ProductType;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicenseStateInfo
    {
        public LicenseStateInfo(LicensingDescriptionProvider licensingDescriptionProvider, ActiveLicenseStateProvider licenseService, ProductType productType)
        {
            Guard.ArgumentIsNotNull(licensingDescriptionProvider, nameof(licensingDescriptionProvider));
            Guard.ArgumentIsNotNull(licenseService, nameof(licenseService));

            // State is read once, and every value derived from state comes from this one object
            // instead of reading State again for each field.
            var licenseStateSnapshot = licenseService.State;
            // Only this LicenseState property gets the product-specific mapping.
            var licenseState = ApplyProductSpecific(licenseStateSnapshot.LicenseState, productType);

            LicenseOwner = licenseService.LicenseOwner;
            UpdaterLevel = licenseStateSnapshot.UpdaterLevel;
            ProtectionLevel = licenseStateSnapshot.ProtectionLevel;
            ProductStates = licenseStateSnapshot.LicenseProductStates;
            SaasTier = licenseStateSnapshot.SaasTier;
            LicenseState = licenseState;
            // Deleting the license is allowed only while the state reports an active license.
            IsDeleteAllowed = licenseStateSnapshot.HasActiveLicense();
            // Both aggregated values are given the raw state, not the mapped licenseState. Since
            // the two values differ only in whether an IPM override is taken into account, they
            // can disagree with LicenseState for Daldario beta states.
            AggregatedStateWithoutIpmOverride = licensingDescriptionProvider.GetAggregatedLicenseStateIgnoreIpm(licenseStateSnapshot.LicenseState);
            AggregatedState = licensingDescriptionProvider.GetAggregatedLicenseState(licenseStateSnapshot.LicenseState);

            // All three wrappers share the same state object and read it on each property access.
            Activation = new LicenseActivationInfo(licenseStateSnapshot);
            Subscription = new LicenseSubscriptionInfo(licenseStateSnapshot);
            Ticket = new LicenseTicketInfo(licenseStateSnapshot);

            IsCommercialOrSubscriptionLicense = licenseService.IsCommercialOrSubscriptionLicense;
        }

        public AggregatedLicenseState AggregatedStateWithoutIpmOverride { get; }

        public AggregatedLicenseState AggregatedState { get; }

        public LicenseState LicenseState { get; }

        public LicenseActivationInfo Activation { get; }

        public LicenseSubscriptionInfo Subscription { get; }

        public LicenseTicketInfo Ticket { get; }

        public UpdaterLevel UpdaterLevel { get; }

        public ProtectionLevel ProtectionLevel { get; }

        public ProductState[] ProductStates { get; }

        public bool IsDeleteAllowed { get; }

        public bool IsCommercialOrSubscriptionLicense { get; }

        public SaasTier SaasTier { get; }

        public string LicenseOwner { get; }

        /// <summary>
        /// For Daldario, beta-ticket states are mapped onto plain ticket, key or subscription
        /// states. Other products and unlisted states pass through unchanged. For example,
        /// InternalBetaTicketHasExpired becomes TicketHasExpired.
        /// </summary>
        private static LicenseState ApplyProductSpecific(LicenseState licenseState, ProductType productType)
        {
            // Every product other than Daldario keeps the provider's state as it is.
            if (productType != ProductType.Daldario)
            {
                return licenseState;
            }

            switch (licenseState)
            {
                case LicenseState.InternalBetaTicketIsValid:
                    return LicenseState.TicketIsValid;
                case LicenseState.InternalBetaTicketHasExpired:
                    return LicenseState.TicketHasExpired;
                case LicenseState.IgnoreIpmOverrideForInternalBetaTicketIsValid:
                    return LicenseState.IgnoreIpmOverrideTicketIsValid;
                case LicenseState.IgnoreIpmOverrideForInternalBetaTicketHasExpired:
                    return LicenseState.IgnoreIpmOverrideTicketHasExpired;
                // In this branch, a subscription with a beta ticket maps to KeyIsValid, while one
                // with an internal beta ticket maps to SubscriptionIsValid.
                case LicenseState.SubscriptionWithBetaTicketIsValid:
                    return LicenseState.KeyIsValid;
                case LicenseState.SubscriptionWithInternalBetaTicketIsValid:
                    return LicenseState.SubscriptionIsValid;
                case LicenseState.SubscriptionWithBetaTicketIsOnToleranceFromBl:
                    return LicenseState.SubscriptionIsOnTolerance;
                case LicenseState.SubscriptionWithInternalBetaTicketIsOnToleranceFromBl:
                    return LicenseState.SubscriptionWithReissueIsOnTolerance;
            }

            return licenseState;
        }
    }
}
