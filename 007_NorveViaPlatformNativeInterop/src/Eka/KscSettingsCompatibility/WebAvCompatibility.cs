/*
 * Enumerates the web anti-virus setting values with the default int base: content categories,
 * heuristic depth, scan actions, URL check scope, page mode and checker mode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
	namespace WebAv
	{
		/// <summary>
		/// Numbered 0 to 28 in this order. WebControl.ContentCategory reuses many of these names
		/// with different numbers (Violence is 3 here but 2 there), so a value cannot be cast from
		/// one enum to the other.
		/// </summary>
		public enum ContentCategory
		{
			AdultContent = 0,
			SoftwareAudioVideo = 1,
			AlcoholTobaccoNarcotics = 2,
			Violence = 3,
			Profanity = 4,
			Weapons = 5,
			GamblingLotteriesSweepstakes = 6,
			InternetCommunication = 7,
			ShoppingBanksPaymentSystems = 8,
			Anonymizers = 9,
			ComputerGames = 10,
			JobSearch = 11,
			Religions = 12,
			News = 13,
			ChatForum = 14,
			WebMail = 15,
			OnlineShops = 16,
			SocialNets = 17,
			CreditCards = 18,
			PaymentSystems = 19,
			Banks = 20,
			OnlineShopWithOwnPaymentSystem = 21,
			Nudism = 22,
			IllegalSoftware = 23,
			Gambling = 24,
			CasualGames = 25,
			SexuallyExplicit = 26,
			Sexuality = 27,
			SuspiciousOnlineStore = 28
		}
		public enum HeuristicLevel
		{
			Disabled = 0,
			Shallow = 1,
			Medium = 2,
			Deep = 3
		}

		public enum ScanAction
		{
			Block = 0,
			Allow = 1,
			AskUser = 2
		}

		public enum UrlCheckScope
		{
			AllExceptWhiteList = 0,
			BlackListOnly = 1
		}
		public enum UrlCheckWebPagesMode
		{
			AllWebPages = 0,
			SearchResultsOnly = 1
		}

		public enum WebCheckerMode
		{
			Default = 0,
			MaxPerformance = 1,
			MaxProtection = 2
		}

	}
}
