/*
 * Tracks whether each view type is focused and reports that to a state provider. Activate marks
 * the view focused and, when it has a window, hooks that window's Activated and Deactivated events
 * so the flag follows window focus. The closures that remove those handlers are stored per view
 * type. Deactivate marks the view unfocused, runs those closures and discards them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Core.Services;

public class ViewFocusService {
  public ViewFocusService(IViewFocusStateProvider viewFocusStateProvider) {
    _viewFocusStateProvider = viewFocusStateProvider;
  }

  public void Activate(DependencyObject view, Option<Window> optionalWindow) {
    _viewFocusStateProvider.SetViewFocusedState(view.GetType(), true);
    if (!optionalWindow.HasValue) {
      return;
    }
    Window window = optionalWindow.Value;
    // Both handlers report by view type, so two instances of one type share a single focused flag.
    EventHandler activatedHandler = (a, b) => _viewFocusStateProvider.SetViewFocusedState(view.GetType(), true);
    EventHandler deactivatedHandler = (a, b) => _viewFocusStateProvider.SetViewFocusedState(view.GetType(), false);
    window.Activated += activatedHandler;
    window.Deactivated += deactivatedHandler;
    // Unsubscribe actions are keyed by view type, so a second Activate for the same type first
    // removes the earlier entry's window handlers before replacing it.
    if (_unregisterActions.TryGetValue(view.GetType(), out var previousActions)) {
      foreach (var action in previousActions) {
        action();
      }
    }
    _unregisterActions[view.GetType()] = [() => window.Activated -= activatedHandler, () => window.Deactivated -= deactivatedHandler];
  }

  /// <summary>
  /// Window.GetWindow returns null for a view that is not in a window, and then the view is only
  /// marked focused, with no event hooks.
  /// </summary>
  public void Activate(DependencyObject view) {
    var window = Window.GetWindow(view);
    Activate(view, Option.FromReference(window));
  }

  public void Deactivate(DependencyObject view) {
    _viewFocusStateProvider.SetViewFocusedState(view.GetType(), false);
    if (_unregisterActions.TryGetValue(view.GetType(), out var actions)) {
      foreach (var action in actions) {
        action();
      }
      _unregisterActions.Remove(view.GetType());
    }
  }

  private readonly IViewFocusStateProvider _viewFocusStateProvider;
  private readonly Dictionary<Type, List<Action>> _unregisterActions = new();
}
