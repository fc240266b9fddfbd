/*
 * Imports the Windows Location API latitude-longitude report as a COM interface. PreserveSig makes
 * each method return its raw HRESULT, so callers check it before reading the out value. The method
 * order must match the native vtable, which begins with ILocationReport's three methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("7FED806D-0EF8-4F07-80AC-36A0BEAE3134")]
	[ComImport]
	public interface ILatLongReport
	{
		[PreserveSig]
		int GetSensorID(out Guid sensorID);

		[PreserveSig]
		int GetTimestamp(out FILETIME time);

		[PreserveSig]
		int GetValue(IntPtr key, IntPtr value);

		[PreserveSig]
		int GetLatitude(out Double latitude);

		[PreserveSig]
		int GetLongitude(out Double longitude);

		[PreserveSig]
		int GetErrorRadius(out Double errorRadius);

		[PreserveSig]
		int GetAltitude(out Double altitude);

		[PreserveSig]
		int GetAltitudeError(out Double altitudeError);
	}
}
