/*
 * Declares a two-way mapping between native device types and UI categories.
 */
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
public interface IDeviceTypeMapper
{
    DeviceTypeCategory[] GetDeviceTypeCategories();
    DeviceTypeCategory GetDeviceTypeCategory(DeviceType deviceType);
    /// <summary>
    /// One category can hold several device types, hence the array.
    /// </summary>
    DeviceType[] GetDeviceTypes(DeviceTypeCategory deviceTypeCategory);
}
