using System;
using System.Runtime.CompilerServices;
using System.Threading;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Base for account callbacks that drop late replies: once Cancel runs, every callback routed
    /// through CheckCanceled is skipped instead of reaching the caller.
    /// </summary>
    public abstract class CancellableCallbackWrapperBase<TUcpCallback>
    {
        private bool _isCanceled;
        private readonly CancellationTokenRegistration? _cancellationTokenRegistration;
        protected readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

        protected CancellableCallbackWrapperBase()
        {
            var tracerParameters = new ComponentTracerParameters(CoreTraceComponents.UcpCallbacks + " (" + typeof(TUcpCallback).Name + ")");
            // Sets this instance as hash and prefix source so traces from different wrappers of
            // the same callback type can be told apart.
            tracerParameters.HashSource ??= this;
            tracerParameters.PrefixSource ??= this;
            _tracer = ComponentTracer.Get(tracerParameters);
            _tracer.TraceInformation("Create cancellable callback wrapper");
        }

        protected CancellableCallbackWrapperBase(CancellationToken cancellationToken) : this()
        {
            // Cancelling the token cancels the wrapper. If the token is already cancelled,
            // Register runs Cancel at once, during construction.
            _cancellationTokenRegistration = cancellationToken.Register(Cancel);
        }

        public void Cancel()
        {
            // The flag is a plain field with no locking, so a reply racing with Cancel may still
            // run.
            _isCanceled = true;
            // Unregistering drops the token's reference to this wrapper; a repeated Cancel is
            // harmless.
            _cancellationTokenRegistration?.Unregister();
            _tracer.TraceInformation("Callback set to canceled state");
        }

        protected void CheckCanceled(Action action, [CallerMemberName] string actionDescription = null)
        {
            _tracer.TraceDebug($"Request to execute {actionDescription}");

            if (!_isCanceled)
            {
                _tracer.TraceDebug($"Executing {actionDescription} callback");
                action();
            }
            else
            {
                _tracer.TraceDebug($"{actionDescription} call is ignored since callback was canceled");
            }
        }
    }
}
