/*
 * Disposes a window's related objects when the window closes. On attach it initializes a
 * DispositionContext for the window and subscribes to Closed. On close it unsubscribes and
 * disposes each of the window, its DataContext, its Content and the content's DataContext that
 * implements IDisposable. It then disposes the window's DispositionContext and logs the disposal.
 */
using System.Windows;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

/// <summary>
/// Behavior окна, корректно освобождающий ресурсы при закрытии окна.
/// </summary>
public sealed class WindowDisposeBehavior : Interactivity.Core.Behavior<Window, WindowDisposeBehavior>
{
    private static readonly ComponentTracer _tracer = ComponentTracer.Get(nameof(WindowDisposeBehavior));

    protected override void OnAttached()
    {
        base.OnAttached();

        Guard.IsNotNull(AssociatedObject);

        DispositionContext.Initialize(AssociatedObject);
        AssociatedObject.Closed += OnWindowClosed;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        if (AssociatedObject is not null)
        {
            AssociatedObject.Closed -= OnWindowClosed;
        }
    }

    private void OnWindowClosed(object? sender, EventArgs args)
    {
        var window = AssociatedObject;
        if (window is null)
            return;

        // Unsubscribes here as well, because the window can close without the behavior ever being
        // detached.
        window.Closed -= OnWindowClosed;

        // Content and data contexts are disposed before the window's DispositionContext.
        DisposeContent(window);
        DispositionContext.Dispose(window);

        _tracer.TraceInformation($"Window {window.GetType().Name} disposed");
    }

    private static void DisposeContent(Window window)
    {
        // One object may fill several slots; for example, content that inherits the window's
        // DataContext appears twice.
        object?[] containers = new object?[]
        {
            window,
            window.DataContext,
            window.Content,
            (window.Content as FrameworkElement)?.DataContext
        };

        var disposables = new List<IDisposable>();
        foreach (var disposable in containers.OfType<IDisposable>())
        {
            // A reference comparison skips repeats, so an object found in several slots is
            // disposed only once.
            var alreadyCollected = disposables.Any(item => ReferenceEquals(item, disposable));
            if (alreadyCollected)
                continue;

            disposables.Add(disposable);
            disposable.Dispose();
        }
    }
}
