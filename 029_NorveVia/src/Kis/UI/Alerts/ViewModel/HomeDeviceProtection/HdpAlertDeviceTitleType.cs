/*
 * Chooses how an alert titles a home device: by count, name, type, OS, vendor, or as unknown.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.HomeDeviceProtection;

public enum HdpAlertDeviceTitleType
{
    Many,
    Name,
    Type,
    TypeAndOs,
    TypeAndVendor,
    Unknown,
    UnknownWithVendor,
    UnknownWithOs,
    TypeAndWindows,
    TypeAndMac,
    UnknownWithWindows,
    UnknownWithMac
}
