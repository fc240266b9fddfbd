/*
 * Base for callback wrappers that can be switched off. Once Cancel sets the flag, each later call
 * routed through CheckCanceled is traced and dropped instead of run. The flag is private and
 * nothing here clears it, so cancellation is one-way for an instance.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using System;
using System.Runtime.CompilerServices;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

public abstract class CancellableCallbackWrapperBase<TUcpCallback>
{
    protected static readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

    private bool _isCanceled;

    public CancellableCallbackWrapperBase()
    {
        _tracer.TraceInformation($"Create cancellable callback wrapper for {GetCallbackDescription()}");
    }

    public void Cancel()
    {
        _isCanceled = true;
        _tracer.TraceInformation($"Callback {GetCallbackDescription()} set to canceled state");
    }

    /// <summary>
    /// When the caller passes no description, CallerMemberName fills in the calling member's name.
    /// Subclasses pass their own text when the trace should show arguments such as an error code.
    /// </summary>
    protected void CheckCanceled(Action action, [CallerMemberName] string actionDescription = null)
    {
        _tracer.TraceInformation($"Request to execute {actionDescription} for {GetCallbackDescription()}");
        if (!_isCanceled)
        {
            _tracer.TraceDebug($"Executing {actionDescription} callback for {GetCallbackDescription()}");
            action();
        }
        else
        {
            _tracer.TraceInformation($"{actionDescription} call is ignored since {GetCallbackDescription()} callback was canceled");
        }
    }

    /// <summary>
    /// The trace label is the type argument's name plus this instance's hash code in hex, so calls
    /// to one wrapper can be matched across log lines.
    /// </summary>
    private string GetCallbackDescription() => $"{typeof(TUcpCallback).Name}:{GetHashCode():X}";
}
