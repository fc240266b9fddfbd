/*
 * Firewall report event kinds, numbered implicitly zero through five in the order listed.
 */
namespace NorveVia.UI.Platform.Reports.Model.Firewall
{
  public enum FirewallDbEventType
  {
    Firewall,
    Profile,
    WiFiUnsecurePassword,
    WiFiConnectToNetwork,
    UnsecureWifiRecommendUseVpn,
    Detect,
  }
}
