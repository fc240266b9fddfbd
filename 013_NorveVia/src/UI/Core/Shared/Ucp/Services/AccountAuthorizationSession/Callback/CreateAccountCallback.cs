/*
 * Handles the native result of creating an account inside an authorization session: on success the
 * returned authentication token is traced and handed to the user callback. Credentials, captcha
 * and generic errors are covered by the handlers inherited from the credentials-error base class.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal sealed class CreateAccountCallback : AuthorizationSessionOperationWithCredentialsErrorCallback,
                                              ICreateAccountCallback
{
   public CreateAccountCallback(IAccountAuthorizationSessionCallback userCallback,
                                IUcpResultCode<UcpResultCode>        resultCodeConverter)
      : base(userCallback,
             resultCodeConverter)
   {
   }

   public bool OnCreatedAccount(AuthenticationToken token)
   {
      Tracer.TraceMethodInfo(StructLogger.ToString(token),
                             nameof(OnCreatedAccount));

      _userCallback.OnAccountCreated(token);
      return true;
   }
}
