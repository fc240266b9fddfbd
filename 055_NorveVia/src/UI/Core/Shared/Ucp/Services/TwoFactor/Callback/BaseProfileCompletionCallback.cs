/*
 * Base for profile-completion callbacks: each native OnSuccess or OnError is traced and forwarded
 * unchanged to the wrapped IUcpProfileCompletionCallback, and true is returned to the caller;
 * success is traced as info, errors as a warning.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    public abstract class BaseProfileCompletionCallback : UcpCallbackBase, IProfileCompletionCallback
    {
        public BaseProfileCompletionCallback(IUcpProfileCompletionCallback callback)
        {
            Guard.ArgumentIsNotNull(callback);
            _callback = callback;
        }

        public bool OnSuccess()
        {
            TraceInfo("." + nameof(OnSuccess)+"()");
            _callback.OnSuccess();
            return true;
        }

        public bool OnError(int resultCode)
        {
            Tracer.TraceWarning($".{nameof(OnError)}({StructLogger.ToString(resultCode)})");
            _callback.OnError(resultCode);
            return true;
        }

        private readonly IUcpProfileCompletionCallback _callback;
    }
}
