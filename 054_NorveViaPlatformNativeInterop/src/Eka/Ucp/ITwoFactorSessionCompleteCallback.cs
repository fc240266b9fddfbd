/*
 * Adds captcha and credentials errors to the success and error methods of
 * ISessionCompleteCallback. Each new method carries the int result code together with its own
 * error parameter type.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
	[Interface(Id = 0xED4A48)]
	public interface ITwoFactorSessionCompleteCallback : IUnknownInterface, ISessionCompleteCallback
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnCaptchaError(int resultCode, CaptchaErrorParams param);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnCredentialsError(int resultCode, CredentialsErrorParams param);
	}
}
