/*
 * Holds the identifier, file path, name and vendor of one detected application.
 */
namespace NorveVia.Kis.UI.RemoteControlDetection.Services
{
  public class RemoteControlDetectionAppInfo
  {
    public ulong Id { get; set; }
    public string Path { get; set; }
    public string Name { get; set; }
    public string Vendor { get; set; }
  }
}
