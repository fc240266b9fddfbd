/*
 * Two do-not-track event kinds: Profile is 0 and Record is 1, by declaration order.
 */
namespace NorveVia.UI.Platform.Reports.Model.DoNotTrack
{
  public enum DntEventType
  {
    Profile,
    Record,
  }
}
