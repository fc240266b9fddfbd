/*
 * Declares the contract for reporting in-product message statistics: show, interaction,
 * custom-button and read events, each keyed by content id and returning a one-byte bool.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.UI.Framework.Eka.NativeServices;



namespace NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm {
#region "Enums"
/// <summary>
/// Numbering starts at 1, so 0, the default for an uninitialized field, matches no named content
/// type.
/// </summary>
public enum LicenseNotificationType : uint {
	Balloon = 0x00000001,
	LicenseManager = 0x00000002,
	ProblemList = 0x00000003,
	ApplicationMainPage = 0x00000004,
	HtmlLicenseManager = 0x00000005,
	MessageBox = 0x00000006,
}
#endregion


#region "Interfaces"
[Details.Interface( Id = 0x53CCADE6 ) ]
	public interface IIpmStatistics : IUnknownInterface, IDisposable {
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool IpmContentShowEvent( LicenseNotificationType contentType, string contentId );
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool IpmContentInteractEvent( LicenseNotificationType contentType, string contentId, string buttonId );
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool IpmCustomButtonShowEvent( string contentId, string buttonId );
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool IpmCustomButtonClickEvent( string contentId, string buttonId );
		/// <summary>
		/// Read events take a list of ids, so several items can be reported in one call.
		/// </summary>
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool IpmContentReadEvent( IList<string> contentIds );
	}
#endregion
}
