/*
 * Paywall item kinds: a header, a features caption, nine feature entries and a control.
 */
namespace NorveVia.Ksde.UI.Paywall.ViewModel
{
  public enum PaywalItemsType
  {
    Header,
    FeaturesCaption,
    Feature_Vpn,
    Feature_Servers,
    Feature_OptimalServer,
    Feature_KillSwitch,
    Feature_SplitTunneling,
    Feature_SmartMode,
    Feature_Encryption,
    Feature_DoubleVPN,
    Feature_DnsOverHttps,
    /// <summary>
    /// Values are implicit, so inserting a member renumbers all later ones.
    /// </summary>
    Control
  }
}
