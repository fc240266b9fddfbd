/*
 * Has a single completion method for a commercial license request, which takes an int result
 * alongside a CommercialLicenseResult instead of using separate success and error methods.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0xA44B277B)]
	public interface ICommercialLicenseRequestCallback : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestCommercialLicensesComplete(int result,
			CommercialLicenseResult codes);
	}
}
