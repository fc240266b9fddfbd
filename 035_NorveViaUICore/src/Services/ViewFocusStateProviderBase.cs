using System;
using System.Collections.Generic;

namespace NorveVia.UI.Core.Services;

using NorveVia.UI.Core.Events;

/// <summary>
/// Keeps the focused state of each view type that ViewFocusService reports (a view is marked focused while it is
/// shown in the active window); the products' providers ask it about their views.
/// </summary>
public abstract class ViewFocusStateProviderBase : IViewFocusStateProvider
{
    private readonly object _sync = new();
    private readonly HashSet<Type> _focusedViewTypes = new();

    public event DataEventHandler<Type>? FocusChanged;

    public void SetViewFocusedState(Type viewType, bool isFocused)
    {
        bool changed;
        lock (_sync)
        {
            changed = isFocused ? _focusedViewTypes.Add(viewType) : _focusedViewTypes.Remove(viewType);
        }

        if (changed)
        {
            FocusChanged?.Invoke(this, new DataEventArgs<Type>(viewType));
        }
    }

    protected bool IsViewVisibleAndFocused<TView>()
    {
        lock (_sync)
        {
            return _focusedViewTypes.Contains(typeof(TView));
        }
    }
}
