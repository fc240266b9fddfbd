/*
 * Handles the native answer to changing the authentication factor within an authorization session:
 * a successful change forwards the response's session state to the user callback. Errors go only
 * through the inherited generic handler, because this class derives from the error base rather
 * than the captcha base.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal sealed class ChangeAuthFactorCallback: AuthorizationSessionOperationWithErrorCallback<IAccountAuthorizationSessionCallback>,
   IChangeAuthFactorCallback2
{
   public ChangeAuthFactorCallback(IAccountAuthorizationSessionCallback userCallback,
                                   IUcpResultCode<UcpResultCode>        resultCodeConverter)
      : base(userCallback,
             resultCodeConverter)
   {
   }

   public bool OnAuthFactorChanged(ChangeAuthFactorResponse response)
   {
      Tracer.TraceMethodInfo(StructLogger.ToString(response.SessionState),
                             nameof(OnAuthFactorChanged));
      _userCallback.OnAuthFactorChanged(response.SessionState);
      return true;
   }
}
