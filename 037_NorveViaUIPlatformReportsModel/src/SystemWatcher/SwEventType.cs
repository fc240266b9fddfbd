/*
 * Two event kinds by declaration order: Record is 0 and Profile is 1.
 */
namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
  public enum SwEventType
  {
    Record,
    Profile,
  }
}
