/*
 * Adds to ISignInSession a login that takes a login string, a SecureString password, and a captcha
 * type and token as strings. It reuses ISignInSession's interface Id.
 */
using System.Security;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
	[Interface(Id = 0xBD762596u)]
	public interface IUcpSignInSession : ISignInSession
	{
		IAsyncOperationController LoginAccount(
			string login, SecureString password,
			string captchaType, string captchaToken,
			ITwoFactorAccountLoginCompletionCallback completionCallback);

	}
}
