/*
 * Event kinds Malware through Vulnerability, numbered implicitly zero to three in order.
 */
namespace NorveVia.UI.Platform.Reports.Model.Kart
{
  public enum EventType
  {
    Malware,
    DownloadScan,
    SystemWatcher,
    Vulnerability,
  }
}
