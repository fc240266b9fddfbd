/*
 * Two kinds of emergency provider change notice, named by plan transition.
 */
namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
  public enum VpnProviderEmergencyChangeNotificationType
  {
    PremiumToPremiumWithKillSwitchOn,
    PangoFreeToPure,
  }
}
