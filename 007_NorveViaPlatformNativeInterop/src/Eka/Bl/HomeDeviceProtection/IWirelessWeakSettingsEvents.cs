using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
	/// <summary>
	/// Methods implemented by client side
	/// </summary>
	[Interface(Id = 2084416815u)]
	public interface IWirelessWeakSettingsEvents : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Called when setting in network was changed
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnWeakSettingsChanged(WirelessNetworkWeakSettings weakSettings);
	}
}
