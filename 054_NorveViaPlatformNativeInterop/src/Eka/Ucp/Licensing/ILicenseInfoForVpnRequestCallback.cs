/*
 * Completion for a VPN license info request, handing over the int result with a
 * LicenseInfoForVpnResult in one call whose bool answer is marshalled as a single byte.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0xABC03CE8)]
	public interface ILicenseInfoForVpnRequestCallback : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestLicenseInfoCompleted(int result,
		LicenseInfoForVpnResult info);
	}
}
