using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;

/// <summary>
/// Adapts the native auth-factor change callback to the session callback: each native answer is
/// passed on in its UI form.
/// </summary>
public sealed class ChangeAuthFactorCompletedCallback : UcpCallbackBase,
                                                       IChangeAuthFactorCallback
{
   private readonly IChangeAuthFactorCompletedCallback _callback;

   public ChangeAuthFactorCompletedCallback(IChangeAuthFactorCompletedCallback callback)
   {
      _callback = Guard.EnsureArgumentIsNotNull(callback);
   }

   bool IChangeAuthFactorCallback.OnAuthFactorChanged(NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams authFactor)
   {
      Guard.ArgumentIsNotNull(authFactor);
      TraceInfo($".{nameof(IChangeAuthFactorCallback.OnAuthFactorChanged)}");
      _callback.OnAuthFactorChanged(authFactor.Convert());
      return true;
   }

   bool IChangeAuthFactorCallback.OnAuthFactorChanged2(AuthFactorChangedResult result)
   {
      TraceInfo($".{nameof(IChangeAuthFactorCallback.OnAuthFactorChanged2)}");
      _callback.OnAuthFactorChanged2(result);
      return true;
   }

   bool IChangeAuthFactorCallback.OnError(int resultCode)
   {
      TraceWarning($".{nameof(IChangeAuthFactorCallback.OnError)} [{StructLogger.ToString(resultCode)}]");
      _callback.OnAuthFactorChangedError(resultCode);
      return true;
   }
}
