/*
 * Extends the two-factor completion callback for login with a request for a secret code. That
 * request comes in two forms, one carrying SecretCodeParams and one AuthFactorParams, and each
 * answers with a single byte.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
	[Interface(Id = 0xF5B2562E)]
	public interface ITwoFactorAccountLoginCompletionCallback : IUnknownInterface, ITwoFactorSessionCompleteCallback
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnSecretCodeRequired(SecretCodeParams @params);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnSecretCodeRequired2(AuthFactorParams @params);
	}
}
