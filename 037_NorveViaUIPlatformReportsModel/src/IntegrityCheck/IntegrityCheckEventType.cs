/*
 * Integrity check event kinds: Profile is 0 and Report is 1, by declaration order.
 */
namespace NorveVia.UI.Platform.Reports.Model.IntegrityCheck
{
  public enum IntegrityCheckEventType
  {
    Profile,
    Report,
  }
}
