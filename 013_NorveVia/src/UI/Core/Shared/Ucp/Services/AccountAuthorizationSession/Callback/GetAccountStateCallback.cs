/*
 * Receives the account state queried during an authorization session and passes the whole
 * response, not only its session state, to the user callback. Captcha challenges and generic
 * errors are handled by the captcha-aware base class.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal sealed class GetAccountStateCallback: AuthorizationSessionOperationWithCaptchaCallback,
   IGetAccountStateCallback
{
   public GetAccountStateCallback(IAccountAuthorizationSessionCallback userCallback,
                                  IUcpResultCode<UcpResultCode>        ucpResultCodeConverter)
      : base(userCallback,
             ucpResultCodeConverter)
   {
   }

   public bool OnGetAccountState(AccountStateResponse response)
   {
      Tracer.TraceMethodInfo(StructLogger.ToString(response),
                             nameof(OnGetAccountState));

      _userCallback.OnAccountStateReceived(response);
      return true;
   }
}
