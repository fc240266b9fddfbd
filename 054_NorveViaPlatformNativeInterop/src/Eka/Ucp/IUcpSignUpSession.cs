/*
 * Adds to ISignUpSession an account creation that takes a login string, a SecureString password,
 * creation parameters, and a captcha type and token as strings. It reuses ISignUpSession's
 * interface Id.
 */
using System.Security;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
	[Interface(Id = 0x9EB3B7EAu)]
	public interface IUcpSignUpSession : ISignUpSession
	{
		IAsyncOperationController CreateAccount(
			string login, SecureString password,
			AccountCreationParameters creationParameters,
			string captchaType, string captchaToken,
			ITwoFactorAccountCreationCompletionCallback completionCallback);
	}
}
