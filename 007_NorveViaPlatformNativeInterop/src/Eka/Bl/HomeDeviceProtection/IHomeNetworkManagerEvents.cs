/*
 * Declares a callback interface that receives the new and the previous network connection state
 * together in one call.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
	[Interface(Id = 2342411769u)]
	public interface IHomeNetworkManagerEvents : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// U1 marshals the bool result as a single byte rather than a four-byte BOOL.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool ConnectionStateChanged(NetworkConnectionState connectionState, NetworkConnectionState prevConnectionState);
	}
}
