/*
 * Builds the property rows shown for the active license of a slot. It returns no rows when the
 * slot holds no license. Subscription licenses get activation date, grace-day count and ticket
 * identifiers, while other licenses get key creation date and ticket identifiers. Each getter
 * returns an optional row, and rows whose conditions fail are dropped while the yield order is
 * kept. Several rows appear only when the debug-info setting captured by the base class is on.
 */
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Properties
{
    public sealed class KesActiveLicensePropertiesProvider : KesLicensePropertiesProvider
    {
        public KesActiveLicensePropertiesProvider(
            ProductEnvironment productEnvironment,
            KesLicenseStateProvider licenseStateProvider)
            : base(productEnvironment, licenseStateProvider)
        {
        }

        
		public override IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties(bool isPrimary, String slotId)
        {
            var licenseState = LicenseStateProvider.GetLicenseState();
            var checkLicenseInstanceInfo = licenseState.GetCheckLicenseInstanceInfo(isPrimary, slotId);
            var checkInfo = checkLicenseInstanceInfo.ActiveLicenseCheckInfo;
            // The active check record is used here; the reserve provider reads the reserve record
            // instead.
            if (!checkInfo.HasLicense())
                return Enumerable.Empty<BaseLicensePropertyInfo>();

            var properties = checkInfo.IsSubscription() ? GetSubscriptionLicenseProperties(checkInfo) : GetNonSubscriptionLicenseProperties(checkInfo);
            // The rows are produced lazily, so the getters run only when the caller enumerates the
            // result.
            return properties.Where(licenseProperty => licenseProperty.HasValue).Select(licenseProperty => licenseProperty.Value);
        }

        private IEnumerable<Option<BaseLicensePropertyInfo>> GetNonSubscriptionLicenseProperties(CheckInfoT activeLicenseCheckInfo)
        {
            yield return GetKeyCreationDate(activeLicenseCheckInfo);
            yield return GetTicketId(activeLicenseCheckInfo.KeyInfo);
            yield return GetTicketSequenceId(activeLicenseCheckInfo.KeyInfo);
        }

        private IEnumerable<Option<BaseLicensePropertyInfo>> GetSubscriptionLicenseProperties(CheckInfoT activeLicenseCheckInfo)
        {
            yield return GetSubscriptionActivationDate(activeLicenseCheckInfo);
            yield return GetSubscriptionToleranceDays(activeLicenseCheckInfo);
            yield return GetTicketId(activeLicenseCheckInfo.KeyInfo);
            yield return GetTicketSequenceId(activeLicenseCheckInfo.KeyInfo);
        }
        
        private Option<BaseLicensePropertyInfo> GetKeyCreationDate(CheckInfoT checkInfo)
        {
            // The key creation date is shown when the key is reported Corrupted, and also whenever
            // debug info is enabled.
            if (checkInfo.InvalidReason != InvalidReason.Corrupted && !ShowLicenseDebugInfo)
                return Option<BaseLicensePropertyInfo>.None;

            // The key's CreateDate is converted with ToLocalTimeSafe and labelled as the
            // activation date.
            var licenseProperty = new DateLicensePropertyInfo(LicenseProperty.ActivateDate,  checkInfo.KeyInfo.CreateDate.ToLocalTimeSafe());
            return Option.FromReference<BaseLicensePropertyInfo>(licenseProperty);
        }

        private static Option<BaseLicensePropertyInfo> GetSubscriptionActivationDate(CheckInfoT checkInfo)
        {
            // A subscription whose end-date type is Unlimited gets no activation-date row; every
            // other type shows the license installation time in local time.
            if (checkInfo.KeyInfo.SubscriptionInfo.EndDateType == SubscriptionExpirationDateType.Unlimited)
                return Option<BaseLicensePropertyInfo>.None;

            var licenseProperty = new DateLicensePropertyInfo(LicenseProperty.ActivationDateForSubscription, checkInfo.LicenseInstallation.ToLocalTimeSafe());
            return Option.FromReference<BaseLicensePropertyInfo>(licenseProperty);
        }

        private static Option<BaseLicensePropertyInfo> GetSubscriptionToleranceDays(CheckInfoT checkInfo)
        {
            // Remaining grace days are shown only when the check reports that the end of grace was
            // reached.
            if (checkInfo.InvalidReason != InvalidReason.InvalidReason_DateCheck_EndOfGraceReached)
                return Option<BaseLicensePropertyInfo>.None;

            var endDateType = checkInfo.KeyInfo.SubscriptionInfo.EndDateType;
            // The double negative lets this pass only when NotIn does not hold for NoResources,
            // Date and Days, so the end-date type decides whether the row is added.
            if (!endDateType.NotIn(SubscriptionExpirationDateType.NoResources, SubscriptionExpirationDateType.Date, SubscriptionExpirationDateType.Days))
                return Option<BaseLicensePropertyInfo>.None;

            // The grace days are cast to int for the integer row.
            var licenseProperty = new IntLicensePropertyInfo(LicenseProperty.DaysForSubscriptionToleranceExpiration, (int)checkInfo.SubscriptionCheckInfo.DaysTillGraceExpiration);
            return Option.FromReference<BaseLicensePropertyInfo>(licenseProperty);
        }
    }
}
