/*
 * Completion for a Daldario availability request, in which the int result and the
 * DaldarioAvailabilityResult arrive together in one call answered with a one-byte bool.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0x14E119D8u)]
	public interface IDaldarioAvailabilityRequestCallback : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestDaldarioAvailabilityComplete(int result,
			DaldarioAvailabilityResult info);
	}
}
