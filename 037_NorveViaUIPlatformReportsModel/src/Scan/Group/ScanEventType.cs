/*
 * Two scan event kinds: Ordinal is 0 and WithSettings is 1.
 */
namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
  public enum ScanEventType
  {
    Ordinal,
    WithSettings,
  }
}
