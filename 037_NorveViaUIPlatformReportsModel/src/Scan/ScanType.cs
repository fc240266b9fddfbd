/*
 * Scan kinds numbered from zero; Unknown is 0, so an unset ScanType reads as Unknown.
 */
namespace NorveVia.UI.Platform.Reports.Model.Scan
{
  public enum ScanType
  {
    Unknown,
    Idle,
    Full,
    Custom,
    QScan,
    Startup,
    Context,
    RemovableDrives,
    Memory,
    ActiveDisinfect,
    Vulnerabilities,
  }
}
