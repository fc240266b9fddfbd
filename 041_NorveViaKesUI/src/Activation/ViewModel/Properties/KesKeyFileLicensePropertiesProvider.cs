/*
 * Turns a key file's check info into the license properties shown for it. GetLicenseProperties
 * picks either a subscription or a non-subscription sequence of optional properties, then drops
 * the empty ones and unwraps the rest. For a subscription key the only candidate is the
 * tolerance-days property. For other keys the sequence is empty, so the result is empty too.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Localization;
using NorveVia.Utils.Error;

namespace NorveVia.Kes.UI.Activation.ViewModel.Properties
{
    /// <summary>
    /// Purchased according to the key file's CheckInfo license properties provider.
    /// </summary>
    public sealed class KesKeyFileLicensePropertiesProvider
    {
        private readonly CheckInfoT _checkInfo;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="checkInfo">Check info.</param>
        public KesKeyFileLicensePropertiesProvider(CheckInfoT checkInfo)
        {
            // A null check info is rejected here, so the later members read the stored value
            // without checking it again.
            Guard.ArgumentIsNotNull(checkInfo, null, "checkInfo");

            _checkInfo = checkInfo;
        }

        /// <summary>
        /// Returns license properties created from the key file's CheckInfo.
        /// </summary>
        /// <returns>License properties list.</returns>
        public IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties()
        {
            // IsSubscription runs at once, but the chosen iterator body runs only when the caller
            // enumerates the result, and each enumeration reads the stored check info again.
            IEnumerable<Option<BaseLicensePropertyInfo>> licenseProperties = _checkInfo.IsSubscription() ?
                GetSubscriptionLicenseProperties() :
                GetNonSubscriptionLicenseProperties();

            // Filtering on HasValue before reading Value keeps None entries out. For example, an
            // auto-renewal key gives one None and so an empty sequence.
            return licenseProperties
                .Where((licenseProperty) => licenseProperty.HasValue)
                .Select((licenseProperty) => licenseProperty.Value);
        }

        private IEnumerable<Option<BaseLicensePropertyInfo>> GetNonSubscriptionLicenseProperties()
        {
            yield break;
        }

        private IEnumerable<Option<BaseLicensePropertyInfo>> GetSubscriptionLicenseProperties()
        {
            yield return GetSubscriptionToleranceDays(_checkInfo);
        }

        private static Option<BaseLicensePropertyInfo> GetSubscriptionToleranceDays(CheckInfoT checkInfo)
        {
            SubscriptionExpirationDateType endDateType = checkInfo.KeyInfo.SubscriptionInfo.EndDateType;
            // Tolerance days are left out for standard terms and for both auto-renewal end date
            // types, and shown for any other end date type.
            bool shouldDisplayToleranceDays = endDateType.NotIn(SubscriptionExpirationDateType.UnderStandardTerms,
                SubscriptionExpirationDateType.UnderSpecifiedAutoRenewal, SubscriptionExpirationDateType.UnderStandardAutoRenewal);
            if (!shouldDisplayToleranceDays)
            {
                return Option<BaseLicensePropertyInfo>.None;
            }

            // The shown value is the subscription's grace term, converted to int for the integer
            // property.
            var toleranceDaysLicenseProperty = new IntLicensePropertyInfo(LicenseProperty.ToleranceDays, (int) checkInfo.KeyInfo.SubscriptionInfo.GraceTerm);
            return Option.FromReference<BaseLicensePropertyInfo>(toleranceDaysLicenseProperty);
        }
    }
}
