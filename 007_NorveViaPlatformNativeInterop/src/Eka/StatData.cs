using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.Stat
	{
		public enum ActionControlType: uint
		{
			Unknown = 0,
			Buy = 1,
			Renew = 2,
			Upgrade = 3,
			Custom = 4,
			// The purchase controls that the UI reports. Each one takes the value of the action it leads to;
			// reactivation has none of its own among the values above, so it takes the next one.
			UnknownControl = Unknown,
			AllProductsButton = Buy,
			RenewButton = Renew,
			TryPremiumButton = Upgrade,
			ReactivateButton = 5
		}

		/// <summary>
		/// The byte base makes this one byte wide, unlike the uint enums beside it.
		/// </summary>
		public enum UiTheme: byte
		{
			Unknown = 0,
			Light = 1,
			Dark = 2,
			Custom = 3,
			// With no theme provider the UI reports None, a value of its own.
			None = 4
		}
	}
}
