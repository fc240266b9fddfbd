/*
 * Tracks objects marked as active through weak references, so being tracked does not keep a view
 * alive. Entries are compared by reference identity of their targets. Because WeakReference does
 * not compare by target, the set itself would not stop duplicates; RegisterActiveView checks
 * IsViewActive first instead.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Framework.UiKit.Navigation;

[RegisterType]
public sealed class ViewActivationStateRegistry : IViewActivationStateRegistry
{
    private readonly HashSet<WeakReference> _activeViews = new();

    public void RegisterActiveView(object view)
    {
        view.ArgumentIsNotNull();

        if (IsViewActive(view))
        {
            _tracer.TraceInformation($"View {view.GetType()} is already registered as active");

            return;
        }

        _activeViews.Add(new WeakReference(view));

        _tracer.TraceInformation($"View {view.GetType()} registered as active");
    }

    public void UnregisterActiveView(object view)
    {
        view.ArgumentIsNotNull();

        // Besides the given view, every reference whose target has been collected is pruned here.
        _activeViews.RemoveWhere(reference => reference.Target is null || reference.Target == view);

        _tracer.TraceInformation($"View {view.GetType()} unregistered");
    }

    public bool IsViewActive(object view)
    {
        view.ArgumentIsNotNull();

        // Linear scan, where == on object compares references. A match means the target was alive
        // during the comparison, so IsAlive only adds a check for a collection in between.
        var references = _activeViews.FirstOrDefault(reference => reference.Target == view);

        return references is not null && references.IsAlive;
    }

    private static readonly ComponentTracer _tracer = ComponentTracer.Get(UIKitComponentTracers.Navigation);
}
