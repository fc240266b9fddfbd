/*
 * Imports the Windows Location API's ILocation COM interface and its report-status enum. A caller
 * either registers an ILocationEvents sink for a report type to receive pushed updates, or calls
 * GetReport to get an ILocationReport synchronously. Interval and accuracy are read and set per
 * report type, and every method returns its raw HRESULT.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
	/// <summary>
	/// The values follow the native enum's order from zero, so reordering them would misread the
	/// statuses.
	/// </summary>
	public enum LOCATION_REPORT_STATUS
	{
		REPORT_NOT_SUPPORTED,
		REPORT_ERROR,
		REPORT_ACCESS_DENIED,
		REPORT_INITIALIZING,
		REPORT_RUNNING
	}

	[ComImport,
	Guid("AB2ECE69-56D9-4F28-B525-DE1B0EE44237"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ILocation
	{
		// Subscribe/Unsubscribe
		[PreserveSig]
		int RegisterForReport(
			[MarshalAs(UnmanagedType.Interface)] ILocationEvents pEvents,
			ref Guid reportType,
			UInt32 interval);

		[PreserveSig]
		int UnregisterForReport(ref Guid reportType);

		// Synchronously get data report
		[PreserveSig]
		int GetReport(ref Guid reportType, out ILocationReport report);

		// Data report status (see LOCATION_REPORT_STATUS)
		[PreserveSig]
		int GetReportStatus(ref Guid reportType,
		  out LOCATION_REPORT_STATUS status);

		// Data report parameters
		[PreserveSig]
		int GetReportInterval(ref Guid reportType, out UInt32 interval);

		[PreserveSig]
		int SetReportInterval(ref Guid reportType, UInt32 interval);

		[PreserveSig]
		int GetDesiredAccuracy(ref Guid reportType, out int accuracy);

		[PreserveSig]
		int SetDesiredAccuracy(ref Guid reportType, int accuracy);

		/// <summary>
		/// Takes the report-type GUIDs as an array and passes its length separately in count.
		/// </summary>
		[PreserveSig]
		int RequestPermissions(
			IntPtr hParent,
			[MarshalAs(UnmanagedType.LPArray)] Guid[] reportTypes,
			UInt32 count,
			bool fModal);
	}
}
