/*
 * Completion for a get-license-by-activation-code request, passing the int result and a
 * GetLicenseByActivationCodeResult. Like IAddLicenseByActivationCodeCallback, it does not inherit
 * IDisposable.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0x6FA4D2BE)]
	public interface IGetLicenseByActivationCodeCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestGetLicenseByActivationCodeComplete(int result,
			GetLicenseByActivationCodeResult info);
	}
}
