/*
 * Extension methods that answer licence questions about a CheckInfo. Each takes the business-layer
 * CheckInfo or the licensing product CheckInfo and reads fields by converting it to the product
 * CheckInfo with an explicit cast. Most methods guard their argument against null first.
 * TryGetRemainingDays builds on GetRemainingDays and reports whether an entry for the mode exists
 * at all.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
using ProductCheckInfo = NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo;

namespace NorveVia.Kis.UI.Services
{
    public static class CheckInfoExtension
    {
        public static bool HasLicense(this CheckInfo info)
        {
            Guard.ArgumentIsNotNull(info);
            // A licence is reported whenever the invalid reason is anything other than Unknown.
            return ((ProductCheckInfo)info).InvalidReason != InvalidReason.Unknown;
        }

        public static bool IsAccountBased(this ProductCheckInfo info)
        {
            Guard.ArgumentIsNotNull(info);
            return info.KeyInfo.IsAccountBased;
        }

        public static bool IsSubscriptionLicense(this CheckInfo info)
        {
            Guard.ArgumentIsNotNull(info);
            // Both subscription key types count; every other key type returns false.
            switch (((ProductCheckInfo)info).KeyInfo.Type)
            {
                case KeyType.Subscription:
                case KeyType.MssSubscription:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsTrialOptOut(this CheckInfo info)
        {
            Guard.ArgumentIsNotNull(info);
            // Only the presence of a TrialOptOut value matters, not what the value is.
            return ((ProductCheckInfo)info).KeyInfo.CustomerScenarioDetails.TrialOptOut.HasValue;
        }

        public static bool IsXsp(this CheckInfo info)
        {
            Guard.ArgumentIsNotNull(info);
            // Both conditions must hold: the provider URL is non-empty and does not contain the
            // given substring.
            return ((ProductCheckInfo)info).KeyInfo.SubscriptionInfo.ProviderUrl.IsNotNullOrEmpty() &&
                   !((ProductCheckInfo)info).KeyInfo.SubscriptionInfo.ProviderUrl.Contains("redirect.example");
        }

        /// <summary>
        /// Explains if this is license for new service - pre-paid subscription
        /// </summary>
        public static bool IsRequiredPrePaidSubscription(this CheckInfo info)
        {
            Guard.ArgumentIsNotNull(info);
            // As with trial opt-out, only the presence of the value is tested.
            return ((ProductCheckInfo)info).KeyInfo.CustomerScenarioDetails.PrePaidSubscription.HasValue;
        }

        public static bool TryGetRemainingDays(this CheckInfo licenseInfo, LicenseSpecialMode mode, out uint days)
        {
            Guard.ArgumentIsNotNull(licenseInfo);
            // The entry check separates a missing mode from a mode whose remaining days are 0,
            // which GetRemainingDays alone cannot do.
            if (((ProductCheckInfo)licenseInfo).DaysTillSpecialModeExpirationList.Any(s => s.LicenseSpecialMode == mode))
            {
                days = licenseInfo.GetRemainingDays(mode);
                return true;
            }
            else
            {
                days = 0;
                return false;
            }
        }

        public static uint GetRemainingDays(this CheckInfo licenseInfo, LicenseSpecialMode mode)
        {
            Guard.ArgumentIsNotNull(licenseInfo);
            // The first entry for the mode wins; with no entry FirstOrDefault gives 0. Example:
            // entries for mode A with 5 days and mode B with 30 give 30 for B.
            return ((ProductCheckInfo)licenseInfo).DaysTillSpecialModeExpirationList.Where(s => s.LicenseSpecialMode == mode)
                    .Select(s => (uint)s.DaysTillSpecialModeExpirationProperty).FirstOrDefault();
        }

        public static Guid GetLicenseId(this CheckInfo licenseInfo)
        {
            // Only ticket-format keys carry a licence id; every other format returns Guid.Empty.
            if (((ProductCheckInfo)licenseInfo).KeyInfo.Id.Format != LicenseFormat.Ticket)
            {
                return Guid.Empty;
            }

            return ((ProductCheckInfo)licenseInfo).KeyInfo.Id.TicketId.LicenseId;
        }
    }
}
