/*
 * Behavior for a Window that keeps the activation state of the window and its content in step with
 * whether the window is on screen. A visible window that is not minimized is activated; a hidden,
 * minimized or closed window is deactivated. The work is handed to ViewActivationStateController,
 * fetched from ServiceLocator on every call, and the controller also covers views in nested
 * regions. The window handlers are removed when the behavior detaches or when the window closes,
 * whichever comes first.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using System;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Navigation;

public sealed class ViewActivationBehavior : Behavior<Window, ViewActivationBehavior>
{
    protected override void OnAttached()
    {
        base.OnAttached();

        Guard.IsNotNull(AssociatedObject);

        AssociatedObject.IsVisibleChanged += OnWindowIsVisibleChanged;
        AssociatedObject.StateChanged += OnWindowStateChanged;
        AssociatedObject.Closed += OnWindowClosed;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        Unsubscribe();
    }

    private void OnWindowIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
    {
        if (AssociatedObject is not { } window)
        {
            return;
        }

        // Both conditions are read from the window's current state, so a window that becomes
        // visible while minimized is treated as inactive.
        if (window.Visibility == Visibility.Visible && window.WindowState != WindowState.Minimized)
        {
            ActivateWindowContent(window);
        }
        else
        {
            DeactivateWindowContent(window);
        }
    }

    private void OnWindowStateChanged(object? sender, EventArgs args)
    {
        if (AssociatedObject is not { } window)
        {
            return;
        }

        switch (window.WindowState)
        {
            // Normal, Maximized and Minimized are the three WindowState values, so every state
            // change leads to one of the two calls.
            case WindowState.Normal or WindowState.Maximized:
                ActivateWindowContent(window);
                break;

            case WindowState.Minimized:
                DeactivateWindowContent(window);
                break;
        }
    }

    private void OnWindowClosed(object? sender, EventArgs args)
    {
        if (AssociatedObject is { } window)
        {
            // Content is deactivated before the handlers are removed, so a closed window never
            // stays registered as active.
            DeactivateWindowContent(window);
        }

        // After close the handlers are gone; the later Unsubscribe from OnDetaching removes
        // delegates that are no longer attached, which does nothing.
        Unsubscribe();
    }

    private void Unsubscribe()
    {
        if (AssociatedObject is not { } window)
        {
            return;
        }

        window.IsVisibleChanged -= OnWindowIsVisibleChanged;
        window.StateChanged -= OnWindowStateChanged;
        window.Closed -= OnWindowClosed;
    }

    private static void ActivateWindowContent(Window window)
    {
        // The window is handled first, then its Content, which may be any object; the controller
        // acts only on parts that implement IActivationAware.
        var controller = Controller;

        controller.Activate(window);

        if (window.Content is not null)
        {
            controller.Activate(window.Content);
        }
    }

    private static void DeactivateWindowContent(Window window)
    {
        var controller = Controller;

        controller.Deactivate(window);

        if (window.Content is not null)
        {
            controller.Deactivate(window.Content);
        }
    }

    /// <summary>
    /// Resolved on each access rather than cached, so the behavior takes whatever instance
    /// ServiceLocator holds at that moment.
    /// </summary>
    private static ViewActivationStateController Controller => ServiceLocator.GetService<ViewActivationStateController>();
}
