/*
 * Enumerates EAC event kinds, numbered implicitly from zero in declaration order.
 */
namespace NorveVia.UI.Platform.Reports.Model.EAC
{
  public enum EacEventType
  {
    Eac,
    EacSettings,
    EacProfile,
    EacUnresolvedUserName,
  }
}
