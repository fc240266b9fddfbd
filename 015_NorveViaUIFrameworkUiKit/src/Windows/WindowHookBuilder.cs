using System.Collections.Generic;
using System.Windows.Interop;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Common;

namespace NorveVia.UI.Framework.UiKit.Windows;

/// <summary>
/// Builds one window procedure hook from handlers of single messages. Handlers of one message run
/// in the order they were added, until one of them sets handled.
/// </summary>
public sealed class WindowHookBuilder
{
    private readonly Dictionary<int, List<WindowMessageHandler>> _handlers = new();

    public WindowHookBuilder(string hookId)
    {
        HookId = Guard.EnsureArgumentIsNotNull(hookId);
    }

    public string HookId { get; }

    public WindowHookBuilder AddHandler(WindowMessage message, WindowMessageHandler handler)
    {
        Guard.ArgumentIsNotNull(handler);

        if (!_handlers.TryGetValue((int)message, out var handlers))
        {
            handlers = new List<WindowMessageHandler>();
            _handlers.Add((int)message, handlers);
        }

        handlers.Add(handler);
        return this;
    }

    public HwndSourceHook Build()
    {
        // The hook keeps its own copy, so handlers added to the builder later do not reach it.
        var handlers = new Dictionary<int, WindowMessageHandler[]>();
        foreach (var pair in _handlers)
        {
            handlers.Add(pair.Key, pair.Value.ToArray());
        }

        return (nint hwnd, int msg, nint wParam, nint lParam, ref bool handled) =>
        {
            if (handlers.TryGetValue(msg, out var messageHandlers))
            {
                foreach (var handler in messageHandlers)
                {
                    var result = handler(hwnd, wParam, lParam, ref handled);
                    if (handled)
                    {
                        return result;
                    }
                }
            }

            return nint.Zero;
        };
    }
}
