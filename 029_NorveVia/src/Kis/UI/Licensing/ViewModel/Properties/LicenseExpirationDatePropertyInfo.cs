/*
 * An expiration-date license property that also records whether the time of day should be shown
 * and whether the remaining days are not yet known.
 */
using System;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using EkaBl = NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	public sealed class LicenseExpirationDatePropertyInfo : DateLicensePropertyInfo
	{
		public LicenseExpirationDatePropertyInfo(DateTime value, EkaBl.SubscriptionStatus subscriptionStatus, bool isSubscriptionLicense, bool shouldShowTime)
			: base(LicenseProperty.ExpirationDate, value)
		{
			ShouldShowTime = shouldShowTime;
			// This is true only for a subscription license whose status is Pending. For example, a
			// non-subscription license with Pending status gives false.
			IsLicenseRemainingDaysToBeDefinedLater = isSubscriptionLicense && subscriptionStatus == EkaBl.SubscriptionStatus.Pending;
		}

		public bool ShouldShowTime { get; private set; }

		public bool IsLicenseRemainingDaysToBeDefinedLater { get; private set; }
	}
}
