/*
 * Enumerates device control report event kinds, numbered implicitly from zero in the order listed.
 */
namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
  public enum DeviceControlEventType
  {
    AntiBridgingReport,
    BusAccessReport,
    DeviceAccessReport,
    DeviceControlProfileReport,
    DeviceEmergencyAccessReport,
    WirelessAccessReport,
    UnresolvedUserNameReport,
  }
}
