/*
 * Interprets ComponentStatus values for the UI. It compares two statuses, formats one as text,
 * casts the raw BlockReasons and AvailabilityData fields to FeatureBlockReason and
 * TiersAvailability, and maps statuses and block-reason flags to availability answers and a single
 * DisabledFeatureReason. Every method is static and stateless, and AsString reuses
 * GetBlockReasons.
 */
using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
	public static class FeatureExtensions
	{
		/// <summary>
		/// Returns false when either side is null, even when both are. Only Status and BlockReasons
		/// are compared, so two statuses that differ only in AvailabilityData count as equal.
		/// </summary>
		public static bool Eq(this ComponentStatus x, ComponentStatus y)
		{
			return x is not null
				&& y is not null
				&& x.Status == y.Status
				&& x.BlockReasons == y.BlockReasons;
		}


		public static string AsString(this ComponentStatus status)
		{
			if (status is null)
				return "null";

			// Block reasons are printed only for DisabledBLRequired. Any other status gives just
			// the status, such as "Status=Enabled".
			return status.Status switch
			{
				Status.DisabledBLRequired => $"Status={status.Status} BlockReasons=[{GetBlockReasons(status).ToString()}]",
				_ => $"Status={status.Status}",
			};
		}


		public static FeatureBlockReason GetBlockReasons(this ComponentStatus status)
			=> (FeatureBlockReason)status.BlockReasons;


		public static TiersAvailability GetTiersAvailability(this ComponentStatus status)
			=> (TiersAvailability)status.AvailabilityData;


		public static bool StatusToIsAvailable(this ComponentStatus status)
			=> StatusToIsAvailable(status.Status);


		/// <summary>
		/// Nine statuses count as available, several of them Disabled ones. Only
		/// DisabledByLicenseViolation and Disabled give false, and any value not listed throws
		/// UnexpectedValueException.
		/// </summary>
		public static bool StatusToIsAvailable(this Status status)
		{
			return status switch
			{
				Status.Enabled
				or Status.RequiredForEnable
				or Status.DisabledByLicenseExpired
				or Status.DisabledByLicenseExhausted
				or Status.DisabledByWebSecurity
				or Status.DisabledUnavailable
				or Status.DisabledByLicenseNotSet
				or Status.DisabledBLRequired
				or Status.OnlyAvailable
					=> true,

				Status.DisabledByLicenseViolation
				or Status.Disabled
					=> false,

				_ => throw new UnexpectedValueException(status),
			};
		}


		/// <summary>
		/// The first matching flag in this order wins, so ByTier together with ByWsc gives
		/// NotAvailableWithLicenseTier. Non-zero flags that match none of the five give Other.
		/// </summary>
		public static DisabledFeatureReason ConvertToDisabledReason(this FeatureBlockReason blockReason)
		{
			if (blockReason is FeatureBlockReason.None)
				return DisabledFeatureReason.None;

			if (blockReason.HasFlag(FeatureBlockReason.ByTier))
				return DisabledFeatureReason.NotAvailableWithLicenseTier;

			if (blockReason.HasFlag(FeatureBlockReason.ByDowngradeMode))
				return DisabledFeatureReason.DowngradeMode;

			if (blockReason.HasFlag(FeatureBlockReason.ByLimitedFunctionalityMode))
				return DisabledFeatureReason.LimitedFunctionality;

			if (blockReason.HasFlag(FeatureBlockReason.ByNoFunctionalityMode))
				return DisabledFeatureReason.NoFeatures;

			if (blockReason.HasFlag(FeatureBlockReason.ByWsc))
				return DisabledFeatureReason.BlockedBySecurityCenter;

			return DisabledFeatureReason.Other;
		}


		/// <summary>
		/// Returns true if any of the four mode or tier flags is set. ByWsc counts only while
		/// checkWsc is true, so ByWsc alone with checkWsc false gives false.
		/// </summary>
		public static bool IsBlockedByLicense(this FeatureBlockReason blockReason, bool checkWsc = true)
		{
			if (blockReason.HasFlag(FeatureBlockReason.ByDowngradeMode))
				return true;

			if (blockReason.HasFlag(FeatureBlockReason.ByLimitedFunctionalityMode))
				return true;

			if (blockReason.HasFlag(FeatureBlockReason.ByNoFunctionalityMode))
				return true;

			if (blockReason.HasFlag(FeatureBlockReason.ByTier))
				return true;

			return checkWsc && blockReason.HasFlag(FeatureBlockReason.ByWsc);
		}
	}
}
