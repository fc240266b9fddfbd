/*
 * Completion for a user license signed binding request, passing the int result with a
 * UserLicenseSignedBindingResult in one call answered with a single-byte bool.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0xC789CC40u)]
	public interface IUserLicenseSignedBindingCallback : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestUserLicenseSignedBindingComplete(int result,
			UserLicenseSignedBindingResult info);
	}
}
