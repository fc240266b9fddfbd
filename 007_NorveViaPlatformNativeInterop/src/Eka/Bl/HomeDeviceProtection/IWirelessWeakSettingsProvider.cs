using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
	/// <summary>
	/// Methods implemented by HomeDeviceProtectionPres.exe
	/// </summary>
	[Interface(Id = 3609647302u)]
	public interface IWirelessWeakSettingsProvider : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Returns ResultCode and WirelessNetworkWeakSettings for given network and last applied weak settings
		/// </summary>
		ResultCode GetWirelessNetworkProblems(string adapterId, out WirelessNetworkWeakSettings weakSettings);
	}
}
