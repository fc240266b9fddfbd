/*
 * Passes the native side's profile-completion result on to the wrapped
 * IUcpProfileCompletionCallback, tracing each call (errors as warnings) and then returning true.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public abstract class BaseProfileCompletionCallback : UcpCallbackBase, IProfileCompletionCallback
    {
        private readonly IUcpProfileCompletionCallback _callback;

        public BaseProfileCompletionCallback(IUcpProfileCompletionCallback callback)
        {
            Guard.ArgumentIsNotNull(callback);

            _callback = callback;
        }

        public bool OnSuccess()
        {
            TraceInfo($".{nameof(OnSuccess)}()");
            _callback.OnSuccess();
            return true;
        }

        public bool OnError(int resultCode)
        {
            // The result code goes on unchanged, and true is returned once the wrapped callback
            // has handled it.
            Tracer.TraceWarning($".{nameof(OnError)}({StructLogger.ToString(resultCode)})");
            _callback.OnError(resultCode);
            return true;
        }
    }
}
