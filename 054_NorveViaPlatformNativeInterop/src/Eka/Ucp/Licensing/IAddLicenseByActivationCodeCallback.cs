/*
 * Receives the end of an add-license-by-activation-code request. Completion brings an
 * AddLicenseByActivationCodeResult, while the error method pairs an int result with the nested
 * AddLicenseByActivationCode.RequestError. Unlike its requester, this callback does not inherit
 * IDisposable.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0x9F02CA10)]
	public interface IAddLicenseByActivationCodeCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestAddLicenseByActivationCodeComplete(AddLicenseByActivationCodeResult info);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestAddLicenseByActivationCodeError(int result,
			AddLicenseByActivationCode.RequestError info);
	}
}
