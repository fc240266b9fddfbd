/*
 * Holds the current restore process state. Every assignment to State is traced with the old and
 * new value and raises StateChanged, even when the value does not change.
 */
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Pure.RestoreTool.Services;

public sealed class RestoreProcessStateObserver
{
    private readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Restore);

    private RestoreProcessState _state;
    public RestoreProcessState State
    {
        get
        {
            return _state;
        }
        set
        {
            _tracer.TraceInformation($"Restore process state changed {_state} -> {value}");
            _state = value;
            this.StateChanged(this, System.EventArgs.Empty);
        }
    }

    /// <summary>
    /// Initialised with Handler.Empty, which the setter invokes directly without a null check.
    /// </summary>
    public event System.EventHandler StateChanged = Handler.Empty;
}
