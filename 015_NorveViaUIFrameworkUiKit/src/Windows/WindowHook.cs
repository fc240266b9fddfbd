using System.Windows;
using System.Windows.Interop;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.UiKit.Windows;

/// <summary>
/// One hook of one window, added by <see cref="Attach"/> and removed by Dispose, through
/// <see cref="WindowHookStorage"/>.
/// </summary>
public sealed class WindowHook : IDisposable
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(nameof(WindowHook));

    private readonly Window _window;
    private readonly HwndSourceHook _hook;
    private readonly string _hookId;
    private readonly string _owner;

    public WindowHook(Window window, HwndSourceHook hook, string hookId, string owner)
    {
        _window = Guard.EnsureArgumentIsNotNull(window);
        _hook = Guard.EnsureArgumentIsNotNull(hook);
        _hookId = Guard.EnsureArgumentIsNotNull(hookId);
        _owner = owner;
    }

    public void Attach()
    {
        Tracer.TraceDebug($"{_owner} adds hook {_hookId} to window {WindowIdFactory.GetDefaultWindowId(_window)}");
        WindowHookStorage.AddHook(_window, _hook, _hookId);
    }

    public void Dispose()
    {
        WindowHookStorage.RemoveHook(_window, _hookId);
    }
}
