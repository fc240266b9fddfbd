/*
 * Extends the captcha-aware base with handling of credentials errors, for authorization operations
 * that submit credentials. On such an error the native code is converted and logged together with
 * the session state. Both are then passed to the user callback's credentials-error handler.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.Extensions.Optional;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal abstract class AuthorizationSessionOperationWithCredentialsErrorCallback: AuthorizationSessionOperationWithCaptchaCallback,
   IAuthorizationSessionOperationWithCredentialsErrorCallback
{
   protected AuthorizationSessionOperationWithCredentialsErrorCallback(IAccountAuthorizationSessionCallback userCallback,
                                                                       IUcpResultCode<UcpResultCode>        resultCodeConverter) : base(userCallback,
                                                                                                                                        resultCodeConverter)
   {
   }

   public bool OnCredentialsError(int                   error,
                                  CredentialsErrorParams2 parameters)
   {
      var operationError = _ucpResultCodeConverter.Cast(error);
      // The log line uses the unwrapped session state, while the user callback receives
      // parameters.SessionState as it arrived, still wrapped.
      Tracer.TraceMethodWarning($"{StructLogger.ToString(error)}; {StructLogger.ToString(parameters.SessionState.Unwrap())}",
                                nameof(OnCredentialsError));
      _userCallback.OnCredentialsError(operationError,
                                       parameters.SessionState);
      return true;
   }
}
