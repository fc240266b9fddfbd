using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
	/// <summary>
	/// Gives this device's hardware id, the id under which the portal lists the device. The code gives
	/// no id for the interface: it follows the rule of ISystemProxyCredentialsManager beside it (CRC-32 of
	/// product_platform.bl.IHardwareIdProvider; unverified).
	/// </summary>
	[Interface(Id = 36439527)]
	public interface IHardwareIdProvider : IUnknownInterface, IDisposable
	{
		ResultCode GetHardwareId(out string hardwareId);
	}
}
