/*
 * Returns device info lists that match a filter, and raises DevicesChanged so callers can query
 * again.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl;

namespace NorveVia.Kes.UI.Services.Settings
{
    public interface IDevicesProvider
    {
        IList<DeviceInfo> GetDevices(DevicesFilter filter);

        event Action DevicesChanged;
    }
}
