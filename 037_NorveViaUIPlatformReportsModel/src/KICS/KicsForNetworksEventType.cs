/*
 * Two event kinds, by declaration order: Profile is 0 and KICSConnection is 1.
 */
namespace NorveVia.UI.Platform.Reports.Model.KICS
{
  public enum KicsForNetworksEventType
  {
    Profile,
    KICSConnection,
  }
}
