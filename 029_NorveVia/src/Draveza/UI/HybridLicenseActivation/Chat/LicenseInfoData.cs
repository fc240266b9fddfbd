/*
 * Read-only snapshot of one license for the activation chat: whether and when it expires, days
 * left, key type, special mode and a finer-grained key status.
 */
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using System;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat
{
	public sealed class LicenseInfoData
	{
		public enum ExtendedKeyType
		{
			Unknown,
			Subscription,
			SubscriptionTrialOptOut,
			SubscriptionProtection,
			SubscriptionProtectionTrialOptOut,
			SubscriptionTrialOptOutCancelled,
			SubscriptionProtectionTrialOptOutCancelled,
			Commercial,
			CommercialTrialOptOut,
			Beta,
			Trial,
			Test,
			OEM,
			Free
		}

		public bool HasExpirationDate { get; }

		public DateTime ExpirationDate { get; }

		public int DaysToExpiration { get; }

		public KeyType KeyType { get; }

		public LicenseSpecialMode LicenseMode { get; }

		/// <summary>
		/// True only when the day count is exactly zero, so a negative count does not count as
		/// expiring today.
		/// </summary>
		public bool ExpiresToday => DaysToExpiration == 0;

		public ExtendedKeyType ExtendedStatus { get; }
	}
}
