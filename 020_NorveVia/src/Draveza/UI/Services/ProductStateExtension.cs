/*
 * Translates ProductState values into LicenseState values for the subscription, non-subscription
 * and absent-license cases, and adds small predicates on license state and key type. Each mapping
 * method is a switch that returns for the states it lists and throws UnexpectedValueException for
 * every other state. For the no-subscription and no-license states, the unbound reason decides
 * between an unbound result and a blocked result.
 */
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.ProductFeatures;

namespace NorveVia.Kis.UI.Services
{
    public static class ProductStateExtension
    {
        /// <summary>
        /// Checks the state by its enum name, so ProductState.NoLicense is looked up as the string
        /// "NoLicense".
        /// </summary>
        public static bool IsStateSet(this IProductStateReader productStateService, ProductState state)
        {
            return productStateService.IsStateSet(state.ToString());
        }

        public static LicenseState SubscriptionStateToLicenseState(this ProductState productState, LicensingUnboundReason brinenoUnboundReason)
        {
            switch (productState)
            {
                case ProductState.SubscriptionExpired:
                    return LicenseState.SubscriptionExpired;
                case ProductState.SubscriptionSuspended:
                    return LicenseState.SubscriptionSuspended;
                case ProductState.SubscriptionUpdateFailed:
                    return LicenseState.SubscriptionUpdateFailed;
                case ProductState.NoSubscription:
                    // Six reasons count as unbound; any other reason, including one added to the
                    // enum later, gives SubscriptionBlocked. For example, NoSubscription with
                    // Revoked gives SubscriptionUnbound.
                    switch (brinenoUnboundReason)
                    {
                        case LicensingUnboundReason.NoKeyOrSubscription:
                        case LicensingUnboundReason.NotActivated:
                        case LicensingUnboundReason.Revoked:
                        case LicensingUnboundReason.Leaked:
                        case LicensingUnboundReason.NoUser:
                        case LicensingUnboundReason.InvalidUser:
                            return LicenseState.SubscriptionUnbound;
                        default:
                            return LicenseState.SubscriptionBlocked;
                    }
                case ProductState.SubscriptionProblems:
                    return LicenseState.SubscriptionProblems;
                case ProductState.SubscriptionLimited:
                    return LicenseState.SubscriptionLimited;
                case ProductState.PreinstalledCodeIsAvailable:
                    return LicenseState.PreinstalledCodeAvailable;
                case ProductState.SubscriptionGracePeriod:
                    return LicenseState.SubscriptionGracePeriod;
                case ProductState.SubscriptionDowngradeMode:
                    return LicenseState.SubscriptionDowngradeMode;

                // These four states break out of the switch and reach the throw below, just as
                // unlisted states do.
                case ProductState.SubscriptionBlocked:
                case ProductState.SubscriptionInit:
                case ProductState.SubscriptionUpdateRequired:
                case ProductState.NoSubscriptionLowPriority:
                    break;
                // Free, paid and active-subscription states all count as an active subscription.
                case ProductState.STATE_FREE:
                case ProductState.STATE_PAID:
                case ProductState.ACTIVE_SUBSCRIPTION:
                    return LicenseState.SubscriptionActive;
            }
            throw new UnexpectedValueException(productState);
        }

        public static LicenseState NonSubscriptionStateToLicenseState(this ProductState productState, KeyType keyType, LicensingUnboundReason unboundReason)
        {
            switch (productState)
            {
                case ProductState.NoLicense:
                    // The same six reasons as in the subscription mapping give LicenseUnbound;
                    // every other reason gives LicenseBlocked.
                    return unboundReason 
                        switch
                        {
                            LicensingUnboundReason.NoKeyOrSubscription or
                            LicensingUnboundReason.NotActivated or
                            LicensingUnboundReason.Revoked or
                            LicensingUnboundReason.Leaked or
                            LicensingUnboundReason.NoUser or
                            LicensingUnboundReason.InvalidUser => LicenseState.LicenseUnbound,
                            _ => LicenseState.LicenseBlocked
                        };

                case ProductState.LicenseLimited:
                    return LicenseState.LicenseLimited;

                case ProductState.LicenseProblems:
                case ProductState.ActivateProblems:
                case ProductState.ActivateIsNotPossible:
                    return LicenseState.LicenseProblems;

                // An almost-expired license is reported as expired.
                case ProductState.LicenseExpired:
                case ProductState.LicenseAlmostExpired:
                    return LicenseState.LicenseExpired;

                // All five trial states are treated as an active license.
                case ProductState.STATE_ONEDAYTRAIL:
                case ProductState.STATE_AMPLITUDE_TRIAL:
                case ProductState.STATE_SIMPLE_REV_TRY:
                case ProductState.STATE_SIMPLE_ND_AU_TRY:
                case ProductState.STATE_EXTENDED_TRIAL:
                    return LicenseState.LicenseActive;

                case ProductState.PreinstalledCodeIsAvailable:
                    return LicenseState.PreinstalledCodeAvailable;

                case ProductState.GracePeriod:
                    // Only KeyType.OS selects the variant with an OS activation code; every other
                    // key type gives the plain grace period. DowngradeMode below follows the same
                    // rule.
                    return keyType == KeyType.OS
                        ? LicenseState.GracePeriodWithOsActivationCode
                        : LicenseState.GracePeriod;

                case ProductState.DowngradeMode:
                    return keyType == KeyType.OS
                        ? LicenseState.DowngradeModeWithOsActivationCode
                        : LicenseState.DowngradeMode;

                case ProductState.KeyFree:
                    return LicenseState.FreeLicense;

                case ProductState.WaitFreeCodeActivationCritical:
                    return LicenseState.WaitFreeActivationCritical;

                case ProductState.FreeCodeActivationProblem:
                    return LicenseState.FreeActivationProblem;
            }
            // Reached for any product state not listed, including subscription states.
            throw new UnexpectedValueException(productState);
        }

        public static LicenseState AbsentLicenseToLicenseState(this ProductState productState)
        {
            // Handles only the four preinstalled-code states; anything else throws.
            switch (productState)
            {
                case ProductState.WaitPreinstalledCodeActivationCritical:
                    return LicenseState.WaitCodeActivationCritical;

                case ProductState.WaitPreinstalledCodeActivationInfo:
                    return LicenseState.WaitCodeActivationInfo;

                case ProductState.PreinstalledCodeActivationProblem:
                    return LicenseState.PreinstalledCodeActivationProblem;

                case ProductState.PreinstalledCodeIsAvailable:
                    return LicenseState.PreinstalledCodeAvailable;
            }
            throw new UnexpectedValueException(productState);
        }

        public static bool IsNoLicenseOrExpired(this LicenseState state)
        {
            switch (state)
            {
                case LicenseState.SubscriptionExpired:
                case LicenseState.NoActivationCodeProvided:
                case LicenseState.LicenseExpired:
                    return true;

                default:
                    return false;
            }
        }

        public static bool MustShowActiveLicenseBlock(this KeyType keyType)
        {
            // True for commercial keys and the three OS key types; false for every other key type.
            switch (keyType)
            {
                case KeyType.Commercial:
                case KeyType.OS:
                case KeyType.OSEncryptCode:
                case KeyType.OSUpgradeCode:
                    return true;

                default:
                    return false;
            }
        }
    }
}
