/*
 * Notifications about the reserved portal license. OnLicenseStatusChanged passes the new status
 * first and the old one second. OnReservedPortalLicenseChanged carries no data; the current state
 * can be read from IReservedPortalLicenseActivation.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0x26593BEE)]
	public interface IReservedPortalActivationEvents : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnLicenseStatusChanged(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedLicenseStatus newStatus, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedLicenseStatus oldStatus);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnReservedPortalLicenseChanged();
	}
}
