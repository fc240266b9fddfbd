/*
 * Completion for a free license request, delivering the int result with a FreeLicenseResult in one
 * call that answers with a single-byte bool.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0xDA49EE46)]
	public interface IFreeLicenseRequestCallback : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestFreeLicenseComplete(int result,
		   FreeLicenseResult info);
	}
}
