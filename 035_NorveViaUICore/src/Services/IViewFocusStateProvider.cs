/*
 * Records whether a view type is focused and offers a FocusChanged event carrying a Type.
 */
using System;

namespace NorveVia.UI.Core.Services;

using NorveVia.UI.Core.Events;

public interface IViewFocusStateProvider
{
    event DataEventHandler<Type>? FocusChanged;
    void SetViewFocusedState(Type viewType, bool isFocused);
}
