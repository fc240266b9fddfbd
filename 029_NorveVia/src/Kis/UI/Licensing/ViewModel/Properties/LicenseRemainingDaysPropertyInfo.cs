/*
 * A remaining-days license property that keeps the count both as the base value and as a typed
 * uint.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	public sealed class LicenseRemainingDaysPropertyInfo : BaseLicensePropertyInfo
	{
		public LicenseRemainingDaysPropertyInfo(uint remainingDaysCount)
			: base(LicenseProperty.RemainingDaysCount, remainingDaysCount)
		{
			RemainingDaysCount = remainingDaysCount;
			// A count of 0 means the license expires today, while 1 gives false. Because the type
			// is uint, the count cannot be negative.
			DoesLicenseExpireToday = (remainingDaysCount == 0);
		}

		public uint RemainingDaysCount { get; private set; }
		public bool DoesLicenseExpireToday { get; private set; }
	}
}
