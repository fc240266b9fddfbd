using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
	/// <summary>
	/// Methods implemented by client side
	/// </summary>
	[Interface(Id = 1699317551u)]
	public interface IOpenPortsScannerEvents : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Called when opened ports info was changed
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OpenPortsInfoChanged();
	}
}
