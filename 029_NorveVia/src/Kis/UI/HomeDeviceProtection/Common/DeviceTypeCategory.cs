namespace NorveVia.Kis.UI.HomeDeviceProtection.Common;
/// <summary>
/// Represent device type groups that are displayed in UI corresponded to <see cref="DeviceType"/>.
/// Should be synchronized with HdpDeviceTypeGroupsSelector.xaml
/// </summary>
public enum DeviceTypeCategory
{
    /// <summary>
    /// Values are explicit and start at zero, so an unmapped or default value falls into Other;
    /// keep numbers stable when adding groups.
    /// </summary>
    Other = 0,
    Sensors = 1,
    HomeSecurity = 2,
    Lighting = 3,
    Climate = 4,
    HomeAppliances = 5,
    MultimediaDevices = 6,
    NetworkDevices = 7,
    PersonalDevices = 8
}
