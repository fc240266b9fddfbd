/*
 * This is the sink that ILocation.RegisterForReport takes; the location service calls it when the
 * data or the status of a registered report type changes.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
	[ComImport,
	Guid("CAE02BBF-798B-4508-A207-35A7906DC73D"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ILocationEvents
	{
		void OnLocationChanged(
			[In] ref Guid reportType,
			[MarshalAs(UnmanagedType.Interface)] ILocationReport locationReport);

		void OnStatusChanged(
			[In] ref Guid reportType,
			LOCATION_REPORT_STATUS newStatus);
	}
}
