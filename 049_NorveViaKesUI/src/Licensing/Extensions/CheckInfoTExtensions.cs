/*
 * Extension methods that turn a native license check result into yes/no answers for the UI:
 * whether a license exists, what kind of key it is, which license fields to show, whether the
 * license counts as valid, and whether a feature or licensed object is present. The key-kind tests
 * read KeyInfo.Type. IsSubscription is the shared test that the display rules and IsValid build
 * on. Methods that guard against null call Guard before touching KeyInfo.
 */
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Licensing.Extensions
{
    public static class CheckInfoTExtensions
    {
        public static bool HasLicense(this CheckInfoT checkInfo)
        {
            Guard.ArgumentIsNotNull(checkInfo);

            // Only NoLicense means no license, so an expired or otherwise invalid key still
            // returns true.
            return checkInfo.InvalidReason != InvalidReason.NoLicense;
        }

        public static bool IsSubscription(this CheckInfoT checkInfo)
        {
            Guard.ArgumentIsNotNull(checkInfo);

            // The test and the normal unlimited subscription kinds both count as a subscription;
            // every other key type, including NONE, returns false.
            switch (checkInfo.KeyInfo.Type)
            {
                case KeyType.TEST_UNLIMITED_SUBSCRIPTION:
                case KeyType.UNLIMITED_SUBSCRIPTION:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsCommercial(this CheckInfoT checkInfo)
        {
            return checkInfo.KeyInfo.Type == KeyType.Commercial;
        }

        public static bool IsBeta(this CheckInfoT checkInfo)
        {
            Guard.ArgumentIsNotNull(checkInfo);

            return checkInfo.KeyInfo.Type == KeyType.Beta;
        }

        public static bool IsTrial(this CheckInfoT checkInfo)
        {
            Guard.ArgumentIsNotNull(checkInfo);

            return checkInfo.KeyInfo.Type == KeyType.Trial;
        }

        public static bool ShouldShowLicensePeriod(this CheckInfoT checkInfo)
        {
            // Order matters: NONE is ruled out first, then a subscription shows the period only
            // when component expiration dates are present, and any other key type shows it.
            if (checkInfo.KeyInfo.Type == KeyType.NONE)
                return false;
            if (checkInfo.IsSubscription())
                return checkInfo.KeyInfo.SubscriptionInfo.EndDateType == SubscriptionExpirationDateType.APP_COMPONENTS_EXPIRATION_DATES_ARE_PRESENT;
            return true;
        }

        /// <summary>
        /// Days left are counted for a key with a fixed term only: not for a key of type NONE and
        /// not for a subscription, whose end is shown as a date instead.
        /// </summary>
        public static bool ShouldShowDaysTillExpiration(this CheckInfoT checkInfo)
        {
            Guard.ArgumentIsNotNull(checkInfo);

            return checkInfo.KeyInfo.Type != KeyType.NONE && !checkInfo.IsSubscription();
        }

        /// <summary>
        /// The progress bar spans the same fixed term as the day counter.
        /// </summary>
        public static bool ShouldShowLicenseProgress(this CheckInfoT checkInfo) => checkInfo.ShouldShowDaysTillExpiration();

        /// <summary>
        /// A subscription shows its end date only when it has one (a limited end date).
        /// </summary>
        public static bool ShouldShowSubscriptionExpirationDate(this CheckInfoT checkInfo)
        {
            Guard.ArgumentIsNotNull(checkInfo);

            return checkInfo.IsSubscription() &&
                   checkInfo.KeyInfo.SubscriptionInfo.EndDateType == SubscriptionExpirationDateType.Limited;
        }

        public static bool IsValid(this CheckInfoT checkInfo)
        {
            Guard.ArgumentIsNotNull(checkInfo);

            // Computed once because the Expired, GracePeriod and Suspended cases each depend on
            // it.
            bool isSubscription = checkInfo.IsSubscription();
            switch (checkInfo.InvalidReason)
            {
                case InvalidReason.Valid:
                // These three reasons count as valid whatever the key kind.
                case InvalidReason.KeyAndLicenseObjectsDontMatchButWithSubset:
                case InvalidReason.TimeRollBackIsDetected:
                    return true;
                case InvalidReason.Expired:
                    // An expired fixed-term key still counts as valid, while an expired
                    // subscription does not; for example, a Trial with Expired returns true, and
                    // an unlimited subscription with Expired returns false.
                    return !isSubscription;
                case InvalidReason.GracePeriod:
                case InvalidReason.Suspended:
                    // Grace period and suspension count as valid only for a subscription.
                    return isSubscription;
                default:
                    // Any other reason, NoLicense included, is invalid.
                    return false;
            }
        }

        public static bool HasSupportedFunctionality(this CheckInfoT checkInfo, SupportedFunctionality supportedFunctionality)
            => Guard.EnsureArgumentIsNotNull(checkInfo).SupportedFunctionality.Contains(supportedFunctionality);

        public static bool IsTier1(this CheckInfoT checkInfo) =>
            checkInfo.KeyInfo.LicensedObjectList.Any(lo => lo.LicensedObjectId == 0x170 /*368*/);
    }
}
