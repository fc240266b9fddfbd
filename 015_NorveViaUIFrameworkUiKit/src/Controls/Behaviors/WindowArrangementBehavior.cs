/*
 * Keeps a Window's read-only attached Arrangement property in step with its native state:
 * Minimized, Maximized, Snapped or Normal. Once the window's source is initialized, a WindowHook
 * for WM_WINDOWPOSCHANGED is attached and the state is read at once. Each later position change
 * reads the window style again and writes the property only when the value differs, logging the
 * change. The hook is disposed when the window closes or the behavior detaches, whichever comes
 * first.
 */
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

/// <summary>
/// Behavior окна, синхронизирующий присоединенное свойство <see cref="ArrangementProperty"/> с состоянием окна.
/// </summary>
public sealed class WindowArrangementBehavior : Interactivity.Core.Behavior<Window, WindowArrangementBehavior>
{
    private const string HookId = "WindowArrangementHook";

    /// <summary>
    /// Default Normal; the key is private, so only SetArrangement in this class can write the
    /// value.
    /// </summary>
    private static readonly DependencyPropertyKey _arrangementPropertyKey = DependencyProperty.RegisterAttachedReadOnly(
        "Arrangement",
        typeof(WindowArrangement),
        typeof(WindowArrangementBehavior),
        new PropertyMetadata(WindowArrangement.Normal));

    public static readonly DependencyProperty ArrangementProperty = _arrangementPropertyKey.DependencyProperty;

    private static readonly ComponentTracer _tracer = ComponentTracer.Get(nameof(WindowArrangementBehavior));
    private WindowHook? _hook;

    public static WindowArrangement GetArrangement(DependencyObject element) => (WindowArrangement)element.GetValue(ArrangementProperty);
    private static void SetArrangement(DependencyObject element, WindowArrangement value) => element.SetValue(_arrangementPropertyKey, value);

    protected override void OnAttached()
    {
        base.OnAttached();

        Guard.IsNotNull(AssociatedObject);
        var window = AssociatedObject;

        window.Closed += OnWindowClosed;
        window.WhenSourceInitialized(() => AttachHook(window));
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        if (AssociatedObject is not null)
        {
            AssociatedObject.Closed -= OnWindowClosed;
        }

        DetachHook();
    }

    private void AttachHook(Window window)
    {
        // Prevents a second hook, and ignores a deferred callback for a window this behavior is no
        // longer attached to.
        if (_hook is not null || !ReferenceEquals(AssociatedObject, window))
            return;

        var hookDelegate = new WindowHookBuilder(HookId)
            .AddHandler(NativeMethods.Common.WindowMessage.WM_WINDOWPOSCHANGED, OnWindowPosChanged)
            .Build();

        _hook = new WindowHook(window, hookDelegate, HookId, nameof(WindowArrangementBehavior));
        _hook.Attach();

        // Reads the state right away, since no WM_WINDOWPOSCHANGED may arrive until the window
        // next moves or resizes.
        UpdateArrangement(window.GetHandle());
    }

    private void DetachHook()
    {
        _hook?.Dispose();
        _hook = null;
    }

    private void OnWindowClosed(object? sender, EventArgs e)
    {
        DetachHook();
    }

    private nint OnWindowPosChanged(nint hwnd, nint wParam, nint lParam, ref bool handled)
    {
        UpdateArrangement(hwnd);
        // handled stays false and zero is returned, so the window still processes the message as
        // usual.
        return IntPtr.Zero;
    }

    private void UpdateArrangement(nint hwnd)
    {
        var window = AssociatedObject;
        // Does nothing after detaching or for a zero handle.
        if (window is null || hwnd == IntPtr.Zero)
            return;

        var arrangement = GetNativeArrangement(hwnd);
        if (arrangement != GetArrangement(window))
        {
            _tracer.TraceInformation($"Window {window.GetType().Name} arrangement changed to {arrangement}");
            SetArrangement(window, arrangement);
        }
    }

    private static WindowArrangement GetNativeArrangement(nint hwnd)
    {
        var style = hwnd.GetWindowStyle();
        // Minimized is tested before Maximized, so a style carrying both flags reports Minimized.
        if (style.HasFlag(NativeMethods.Api.User32.Enums.WindowStyleFlags.WS_MINIMIZE))
            return WindowArrangement.Minimized;

        if (style.HasFlag(NativeMethods.Api.User32.Enums.WindowStyleFlags.WS_MAXIMIZE))
            return WindowArrangement.Maximized;

        // Where user32 lacks IsWindowArranged, a window that is neither minimized nor maximized
        // always reports Normal, never Snapped.
        if (!_isWindowArrangedAvailable.Value)
            return WindowArrangement.Normal;

        return NativeMethods.Api.User32.User32Dll.IsWindowArranged(hwnd) ? WindowArrangement.Snapped : WindowArrangement.Normal;
    }

    /// <summary>
    /// Lazy, so the export lookup runs only once, on first use, and its result is shared by all
    /// instances.
    /// </summary>
    private static readonly Lazy<bool> _isWindowArrangedAvailable = new(() =>
        NativeMethods.SafeHandles.SafeDynamicModuleHandle.IsSystemProcAvailable("user32.dll", "IsWindowArranged"));
}
