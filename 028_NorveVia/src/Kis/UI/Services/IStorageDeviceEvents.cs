/*
 * Declares one event, raised when the removable storage device list changes.
 */
using System;

namespace NorveVia.Kis.UI.Services
{
    public interface IStorageDeviceEvents
    {
        event EventHandler RemovableDeviceListChanged;
    }
}
