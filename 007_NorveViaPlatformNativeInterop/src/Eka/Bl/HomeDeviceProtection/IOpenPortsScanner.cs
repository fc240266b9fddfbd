using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
	/// <summary>
	/// Methods implemented by HomeDeviceProtectionPres.exe
	/// </summary>
	[Interface(Id = 1993329446u)]
	public interface IOpenPortsScanner : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Returns ResultCode for opened ports list for given network
		/// </summary>
		ResultCode GetOpenPortsInfoForNetwork(string networkId, out OpenPortsInfo openedPorts);

		/// <summary>
		/// Returns list of results for networks with opened ports
		/// </summary>
		IList<OpenPortsInfo> GetOpenPortsInfoListForActiveNetworks();

		/// <summary>
		/// Sets device ignored/unignored. Ignored devices are skipped in port scan. Any changes in devices property refreshes scan results.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool SetDeviceIgnored(string networkId, string deviceId, [MarshalAs(UnmanagedType.U1)] bool ignored);
	}
}
