/*
 * Shared base for profile completion callbacks: a success or an error from the native side is
 * traced and forwarded unchanged to the UI profile completion callback given at construction.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;

public abstract class BaseProfileCompletionCallback: UcpCallbackBase,
                                                     IProfileCompletionCallback
{
   private readonly IUcpProfileCompletionCallback _callback;

   public BaseProfileCompletionCallback(IUcpProfileCompletionCallback callback)
   {
      Guard.ArgumentIsNotNull(callback);
      _callback = callback;
   }

   public bool OnSuccess()
   {
      Tracer.TraceMethodCall(nameof(OnSuccess));
      _callback.OnSuccess();
      return true;
   }

   /// <summary>
   /// The raw integer result code is passed through without conversion to UcpResultCode, unlike in
   /// the session callbacks.
   /// </summary>
   public bool OnError(int         resultCode)
   {
      Tracer.TraceMethodWarning(StructLogger.ToString(resultCode),
                                nameof(OnError));
      _callback.OnError(resultCode);
      return true;
   }
}
