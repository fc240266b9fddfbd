/*
 * Receives the native result of an account-selection step in an authorization session and relays
 * the new session state to the user callback. Captcha challenges, generic session errors and
 * result-code conversion all come from the inherited base classes.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal sealed class AuthorizationSelectAccountCallback : AuthorizationSessionOperationWithCaptchaCallback,
                                                            IAuthorizationSelectAccountCallback
{
   public AuthorizationSelectAccountCallback(IAccountAuthorizationSessionCallback userCallback,
                                             IUcpResultCode<UcpResultCode>        ucpResultCodeConverter)
      : base(userCallback,
             ucpResultCodeConverter)
   {
   }

   public bool OnSelectedAccount(SelectedAccountResponse response)
   {
      Tracer.TraceMethodInfo(StructLogger.ToString(response.SessionState),
                             nameof(OnSelectedAccount));
      _userCallback.OnAccountSelected(response.SessionState);
      return true;
   }
}
