/*
 * Root of the authorization-session callback hierarchy. It holds the user callback and the
 * result-code converter that the derived handlers use, and handles the generic error case by
 * converting the native code and forwarding it, with its parameters, to the user callback's
 * session-error handler.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal abstract class AuthorizationSessionOperationWithErrorCallback<TCallback>: UcpCallbackBase,
   IAuthorizationSessionOperationWithError
   where TCallback: class,
   IAccountAuthorizationSessionErrorCallback
{
   /// <summary>
   /// TCallback is constrained to a class implementing the session-error callback, so OnError can
   /// call OnSessionError for every derived type, including ResendOtpCallback, which uses only the
   /// error interface.
   /// </summary>
   protected readonly TCallback _userCallback;
   protected readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;

   public AuthorizationSessionOperationWithErrorCallback(TCallback                            userCallback,
                                                         IUcpResultCode<UcpResultCode>        resultCodeConverter)
   {
      // Each dependency goes through Guard.EnsureArgumentIsNotNull, and the value it returns is
      // what gets stored.
      _userCallback           = Guard.EnsureArgumentIsNotNull(userCallback);
      _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(resultCodeConverter);
   }

   public bool OnError(int                 error,
                       GenericErrorParams  genericErrorParams)
   {
      var operationError = _ucpResultCodeConverter.Cast(error);
      Tracer.TraceMethodWarning($"{StructLogger.ToString(error)};{StructLogger.ToString(genericErrorParams)}",
                                nameof(OnError));

      _userCallback.OnSessionError(operationError,
                                   genericErrorParams);
      return true;
   }
}
