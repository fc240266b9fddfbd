/*
 * Handles the native result of asking for a one-time code to be sent again. It talks to two
 * receivers: the outcome of the resend goes to a separate secret-code renewal callback, while
 * generic errors reach the session-error callback through the inherited OnError. The base is given
 * only the error callback interface, so no success methods of the full session callback are
 * reachable here.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal sealed class ResendOtpCallback : AuthorizationSessionOperationWithErrorCallback<IAccountAuthorizationSessionErrorCallback>,
                                          IResendOtpCallback
{
   private readonly ISecretCodeRenewalCompleteCallback _secretCodeRenewedCallback;

   public ResendOtpCallback(ISecretCodeRenewalCompleteCallback        secretCodeRenewedCallback,
                            IAccountAuthorizationSessionErrorCallback accountAuthorizationSessionErrorCallback,
                            IUcpResultCode<UcpResultCode>             ucpResultCodeConverter)
      : base(accountAuthorizationSessionErrorCallback,
             ucpResultCodeConverter)
   {
      _secretCodeRenewedCallback = secretCodeRenewedCallback;
   }

   public bool OnSecretCodeSent(SecretCodeResponse response)
   {
      Tracer.TraceMethodInfo(StructLogger.ToString(response.SessionState),
                             nameof(OnSecretCodeSent));

      // The native session state is converted by StructConverter before it reaches the renewal
      // callback.
      _secretCodeRenewedCallback.OnSecretCodeRenewed(StructConverter.Convert(response.SessionState));
      return true;
   }

   public bool OnSecretCodeNotSent(int                      error,
                                   SecretCodeNotSentResponse response)
   {
      var operationError = _ucpResultCodeConverter.Cast(error);
      Tracer.TraceMethodWarning($"Error:{error}; {response}",
                                nameof(OnSecretCodeNotSent));

      // A failed send reports the converted error together with the retry delay in seconds, taken
      // straight from the response.
      _secretCodeRenewedCallback.OnSecredCodeRenewalError(operationError,
                                                          response.RetryDelayInSecs);
      return true;
   }
}
