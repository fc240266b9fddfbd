using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.Stat.SafeBankingFeedback
	{
		/// <summary>
		/// Zero is GeneralFeedback, the default when the type is unset.
		/// </summary>
		public enum FeedbackType: uint
		{
			GeneralFeedback = 0,
			UrlFeedback = 1,
			DisablingFeatureFeedback = 2,
			// The Kart feedback dialogs' rating feedback; no value is given anywhere: the next free one.
			Stat = 3
		}
	}
}
