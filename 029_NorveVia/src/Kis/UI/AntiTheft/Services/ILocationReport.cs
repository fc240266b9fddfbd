/*
 * Imports the base Windows location report, which gives the sensor ID, the timestamp and raw
 * property values; ILocation.GetReport and ILocationEvents.OnLocationChanged both hand out this
 * type.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
    // Shipped Windows Version ILocationReport
    [ComImport, Guid("C8B7F7EE-75D0-4DB9-B62D-7A0F369CA456"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILocationReport
    {
        [PreserveSig]
        int GetSensorID(out Guid sensorID);

        [PreserveSig]
        int GetTimestamp(out FILETIME time);

        [PreserveSig]
        int GetValue(IntPtr key, IntPtr value);
    }
}
