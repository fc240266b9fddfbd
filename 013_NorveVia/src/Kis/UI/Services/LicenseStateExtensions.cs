/*
 * Derives license facts from an InternalLicenseState: whether a license is active, whether its key
 * is a subscription, and whether an expiration date should be shown. HasLicenseExpirationDate
 * builds on the other two. It first requires an active license, then picks the most important
 * product state and, for a few subscription-backed states, checks the subscription status.
 */
namespace NorveVia.Kis.UI.Services
{
    using System.Linq;
    using NorveVia.Kis.UI.Services.License;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;
    using ProductState = NorveVia.UI.Platform.Services.ProductState;
    using LicenseState = NorveVia.Platform.UI.Shell.Services.LicenseState;

    public static class LicenseStateExtensions
    {
        /// <summary>
        /// Product states skipped when looking for the one that decides whether an expiration date
        /// is shown.
        /// </summary>
        private static readonly ProductState[] ExpirationDateVisibilityIgnorableProductStates =
        {
            ProductState.ActiveSubscriptionAvailable,
            ProductState.BaseKeyBlacklisted,
            ProductState.BaseKeyInactiveKeyBlacklisted,
            ProductState.ActiveKeyWithSubscriptionBlacklisted
        };

        public static bool HasActiveLicense(this InternalLicenseState state)
        {
            // Any license state not listed counts as active.
            return state.LicenseState switch
                   {
                       LicenseState.Absent or
                       LicenseState.Blocked or
                       LicenseState.NoState or
                       LicenseState.NotActivatedGpBlocked or
                       LicenseState.BlockedGpBlocked => false,
                       _ => true
                   };
        }

        public static bool IsSubscriptionLicense(this InternalLicenseState state)
        {
            return state.KeyType switch
                   {
                       KeyType.Subscription or KeyType.ConvertedSubscription => true,
                       _ => false
                   };
        }

        public static bool HasLicenseExpirationDate(this InternalLicenseState state)
        {
            if (!state.HasActiveLicense())
                return false;

            // Takes the first state not in the ignorable list, so the order of
            // LicenseProductStates sets priority. If every state is ignorable or there are none,
            // FirstOrDefault yields the enum's default value, which then goes through the switch
            // like any other state.
            var mostImportantProductState = state.LicenseProductStates
                .FirstOrDefault(productState => !ExpirationDateVisibilityIgnorableProductStates.Contains(productState));

            // Example: states [ActiveSubscriptionAvailable, SubscriptionExpired] pick
            // SubscriptionExpired, giving false; a state not named below falls through to true.
            switch (mostImportantProductState)
            {
                // license state ignores expiration date
                case ProductState.BaseKeyExpiredActiveKeyProhibited:
                case ProductState.BaseKeyExpiredActiveKeyNoSubscription:
                case ProductState.BaseKeyExpiredActiveKeyAvailable:
                case ProductState.SubscriptionExpired:
                case ProductState.SubscriptionChurned:
                case ProductState.ActiveKeyInGpGracePeriod:
                case ProductState.SubscriptionBlacklisted:
                case ProductState.KeyWithoutSubscription:
                case ProductState.ActiveKeyBlacklisted:
                case ProductState.ActiveKeyWithoutSubscriptionBlackListed:
                    return false;
                // license state depends on subscription and its expiration date isn`t already passed
                case ProductState.ActiveKeyAvailableActiveSubscriptionAvailable:
                case ProductState.ActiveKeyAvailableActiveSubscriptionPurchased:
                case ProductState.ActiveKeyAvailableActiveSubscriptionChurned:
                case ProductState.ActiveKeyAvailableActiveSubscriptionWithoutASS:
                    {
                        // Only subscription keys are checked further; other key types with these
                        // states break out and return true. Example:
                        // ActiveKeyAvailableActiveSubscriptionPurchased with a Subscription key in
                        // Pending status gives false, and in any unlisted status gives true.
                        if (state.IsSubscriptionLicense())
                        {
                            switch (state.SubscriptionStatus)
                            {
                                case SubscriptionStatus.Processing or 
                                     SubscriptionStatus.Optout or 
                                     SubscriptionStatus.OptoutByUser or 
                                     SubscriptionStatus.Pending:
                                    return false;
                            }
                        }

                        break;
                    }
            }

            // Reached for every active license not rejected above.
            Trace.TraceInformation($"Has license expiration date: {state.ExpirationDate} (most important product state is {mostImportantProductState})");
            return true;
        }

        /// <summary>
        /// Static initialisation runs before any method of the class is used, so placing this field
        /// below the methods does not matter.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");
    }
}
