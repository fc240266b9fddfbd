/*
 * Shared base that ties a modifier's lifetime in a holder to its request: it is held when sending
 * and freed on completion.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;

public abstract class TaskModifierBase
{
    protected TaskModifierBase(TaskModifiersHolder? holder)
    {
        _holder = holder;
    }

    /// <summary>
    /// Fails for every requested type with NotSupportedException.
    /// </summary>
    public T QueryInterface<T>() => throw new NotSupportedException();

    public virtual void Dispose()
    {
    }

    protected void OnSendingRequest()
    {
        Tracer.TraceInformation($"Modifier {GetHashCode()} is sending request");

        // With no holder, only the trace line happens.
        _holder?.Hold(this);
    }

    protected void OnCompleted()
    {
        _holder?.Free(this);
    }

    private readonly TaskModifiersHolder? _holder;
    /// <summary>
    /// All modifiers share this one static tracer.
    /// </summary>
    protected static readonly ComponentTracer Tracer = ComponentTracer.Get("SettingsV2");
}
