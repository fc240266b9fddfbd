/*
 * Holds the current restore process state and raises StateChanged after every assignment, tracing
 * the old and new values.
 */
using System;
using NorveVia.UI.Framework.Log;

using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore;

public sealed class RestoreProcessStateObserver
{
    private readonly ComponentTracer _tracer = ComponentTracer.Get("Restore");

    public event EventHandler StateChanged = (_, _) => { };

    private RestoreProcessState _state;
    public RestoreProcessState State
    {
        get => _state;
        set
        {
            _tracer.TraceInformation($"Restore process state changed {_state} -> {value}");
            _state = value;
            // Raised even when the new value equals the old one.
            StateChanged.Invoke(this, EventArgs.Empty);
        }
    }
}
