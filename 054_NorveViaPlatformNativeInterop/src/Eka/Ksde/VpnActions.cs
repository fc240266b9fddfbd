namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic ActionReason
 *
 * @brief Reason of VPN action.
 */
public enum ActionReason : uint
{
  /// <summary>
  /// Numeric values are shared with the native core, so existing values must never be renumbered
  /// and new reasons go before SupportedReasonCount.
  /// </summary>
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
  /// <summary>
  /// A count of the reasons rather than a reason itself; it stays equal to the last real value plus
  /// one, 23 + 1 = 24.
  /// </summary>
  SupportedReasonCount = 24,
  SwitchProvider = 25,
  // The split-tunnelling settings reconnect to the current location with this reason: the next free value.
  ActionReasonChangeLocation = 26,
  // 055's main settings page reconnects on its own after a split-tunnelling switch with this reason: the next free value.
  Automatic = 27,
}

/**
 * @docpublic ActionType
 *
 * @brief Type of VPN action.
 */
public enum ActionType : uint
{
  /// <summary>
  /// Values are fixed by the native side; Default is zero, so an unset field reads as Default.
  /// </summary>
  Default = 0,
  StartVpn = 1,
  SuggestVpn = 2,
  Ignore = 3,
}

/**
 * @docpublic ConnectCondition
 *
 * @brief Condition of VPN connection.
 */
public enum ConnectCondition : uint
{
  /// <summary>
  /// Zero is the default condition, so a zero-initialised value reads as Default.
  /// </summary>
  Default = 0,
  IgnoreUnavailableFeatures = 1,
}
