namespace NorveVia.Platform.NativeInterop.Enums.Vpn;

/// <summary>
/// Explicit scenario ids from 0 to 9.
/// </summary>
public enum AdaptiveActionScenario : uint
{
    Manual                   = 0, // An event is caused by a setting change.
    InitiateVpnConnectionAtStartup = 1, // A specific add-on scenario.
    WiFiScenario             = 2, // A public-network-connection scenario.
    BankScenario             = 3, // A banking scenario.
    SocilaNetworkScenario    = 4, // A social networking scenario.
    BookingScenario          = 5, // An online transaction scenario.
    WiFiScenarioFromBalloon  = 6, // A public-network-connection scenario (connection caused by a balloon).
    PaymentSystemScenario    = 7, // A purchases or payments scenario.
    OnlineShopScenario       = 8, // An online shopping scenario.
    UserDefinedWebScenario   = 9, // A user-defined scenario.
}
