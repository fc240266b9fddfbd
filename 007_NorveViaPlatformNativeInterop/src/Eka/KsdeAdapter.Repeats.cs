namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde
	{
		/// <summary>
		/// SupportedReasonCount is a count rather than a reason; it equals the number of members
		/// before it, twenty-four, and must stay last.
		/// </summary>
		public enum ActionReason: uint
		{
			Unknown = 0,
			ExplicitClientRequest = 1,
			ClientRequest = 2,
			InitiateVpnConnectionAtStartup = 3,
			AutostartOnInsecureWiFiNetwork = 4,
			AutostartOnUserDefinedWiFiNetwork = 5,
			UserDecisionOnWiFiNetworkWithPopularSsid = 6,
			UserDecisionOnWiFiNetworkWithWeakEncryption = 7,
			UserDecisionOnWiFiNetworkWithAvailableWps = 8,
			UserDecisionOnWiFiNetworkWithoutPassword = 9,
			UserDecisionOnPublicWiFiNetwork = 10,
			WiFiScenarioFromBalloon = 11,
			TrafficResetBalloon = 12,
			BankScenario = 13,
			PaymentSystemScenario = 14,
			SocialNetworkScenario = 15,
			OnlineShopScenario = 16,
			UserDefinedWebScenario = 17,
			LicensingDecision = 18,
			StartFromOtherProduct = 19,
			PowerOff = 20,
			PowerOn = 21,
			RestoreConnection = 22,
			InfraKnownProblem = 23,
			SupportedReasonCount = 24
		}
		public enum ActionType: uint
		{
			Default = 0,
			StartVpn = 1,
			SuggestVpn = 2,
			Ignore = 3
		}
	}
}
