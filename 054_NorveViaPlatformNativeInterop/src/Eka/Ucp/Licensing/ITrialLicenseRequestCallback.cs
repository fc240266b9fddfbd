/*
 * Completion for a trial license request, passing the int result with a TrialLicenseResult in one
 * call answered with a single-byte bool.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0x53CC2E95)]
	public interface ITrialLicenseRequestCallback : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestTrialLicenseComplete(int result,
			TrialLicenseResult info);
	}
}
