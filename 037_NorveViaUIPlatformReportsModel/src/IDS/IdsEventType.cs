/*
 * IDS event kinds by declaration order: Profile is 0, Ids 1 and MacSpoofing 2.
 */
namespace NorveVia.UI.Platform.Reports.Model.IDS
{
  public enum IdsEventType
  {
    Profile,
    Ids,
    MacSpoofing,
  }
}
