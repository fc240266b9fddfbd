/*
 * Handles the outcomes of checking an authentication factor, such as a secret code, during an
 * authorization session. A wrong code, an accepted factor and a completed authorization each
 * forward the relevant session state or token to the user callback. Captcha and generic errors are
 * handled by the base classes.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal sealed class CheckAuthFactorCallback: AuthorizationSessionOperationWithCaptchaCallback,
   ICheckAuthFactorCallback
{
   public CheckAuthFactorCallback(IAccountAuthorizationSessionCallback userCallback,
                                  IUcpResultCode<UcpResultCode>        resultCodeConverter)
      : base(userCallback,
             resultCodeConverter)
   {
   }

   /// <summary>
   /// Only the session state from the response reaches the user callback's wrong-code handler; the
   /// native error code appears only in the warning trace.
   /// </summary>
   public bool OnSecretCodeError(int error,
                                 CheckAuthFactorResponse param)
   {
      var operationError = _ucpResultCodeConverter.Cast(error);
      Tracer.TraceMethodWarning($"Error:{error}; {param.SessionState}",
                                nameof(OnSecretCodeError));
      _userCallback.OnWrongSecretCode(param.SessionState);
      return true;
   }

   public bool OnAuthFactorAccepted(CheckAuthFactorResponse response)
   {
      Tracer.TraceMethodInfo(StructLogger.ToString(response.SessionState),
                             nameof(OnAuthFactorAccepted));
      _userCallback.OnAuthFactorAccepted(response.SessionState);
      return true;
   }

   /// <summary>
   /// A successful check can end the session with an authentication token, which is passed on
   /// unchanged.
   /// </summary>
   public bool OnAuthorized(AuthenticationToken token)
   {
      Tracer.TraceMethodInfo(StructLogger.ToString(token),
                             nameof(OnAuthorized));
      _userCallback.OnAuthorized(token);
      return true;
   }
}
