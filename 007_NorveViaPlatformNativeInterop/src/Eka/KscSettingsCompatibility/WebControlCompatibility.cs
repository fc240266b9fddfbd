/*
 * Enumerates the web control setting values with the default int base: which filter kinds are on,
 * the content and file-format categories, and the verdict applied.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
	namespace WebControl
	{
		/// <summary>
		/// ContentAndFormat is 3, which equals Content (1) OR Format (2), although the enum carries
		/// no Flags attribute.
		/// </summary>
		public enum CategoryFilterType
		{
			None = 0,
			Content = 1,
			Format = 2,
			ContentAndFormat = 3
		}

		/// <summary>
		/// Numbered 0 to 31 with no gaps; inserting a member in the middle would shift every later
		/// value.
		/// </summary>
		public enum ContentCategory
		{
			AdultContent = 0,
			AlcoholTobaccoNarcotics = 1,
			Violence = 2,
			Profanity = 3,
			Weapons = 4,
			ChatForum = 5,
			WebMail = 6,
			OnlineShops = 7,
			SocialNets = 8,
			Recruitment = 9,
			HttpQueryRedirection = 10,
			CreditCards = 11,
			SoftwareAudioVideo = 12,
			GamblingLotteriesSweepstakes = 13,
			InternetCommunicationMedia = 14,
			ECommerce = 15,
			ComputerGames = 16,
			Religions = 17,
			News = 18,
			Torrents = 19,
			FileSharing = 20,
			AudioAndVideo = 21,
			BankSite = 22,
			Blogs = 23,
			DatingSites = 24,
			Banners = 25,
			LegislationGlobal = 26,
			LegislationRF = 27,
			LegislationBE = 28,
			LegislationJP = 29,
			CryptoCurrencyAndMining = 30,
			GenerativeAITools = 31
		}

		public enum FormatCategory
		{
			Video = 0,
			Audio = 1,
			OfficeDocuments = 2,
			Executable = 3,
			Archives = 4,
			Images = 5,
			Scripts = 6
		}

		public enum Verdict
		{
			Allow = 0,
			Deny = 1,
			Ask = 2
		}

	}
}
