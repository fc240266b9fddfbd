using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Licensing
{
	/// <summary>
	/// It is  a sink
	/// </summary>
	[Interface(Id = 156360766u)]
	public interface ILicenseChangedEvents : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// OnProductLicenseChanged
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnProductLicenseChanged(CheckInfo licInfo, CheckInfo prevInfo);
	}
}
