/*
 * Notifies a change of the WLAN access limitation and passes the new WlanAccessLimitationReason;
 * the bool return goes back as one byte.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[Interface(Id = 0xB7B2EDB7)]
	public interface IWlanAccessLimitationStatusEvents : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnFunctionalityLimitationReasonChanged(NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationReason reason);
	}
}
