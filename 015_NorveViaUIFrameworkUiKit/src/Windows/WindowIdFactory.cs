using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Windows;

/// <summary>
/// Names each window instance, for traces and for the hooks kept per window: the type name and a
/// number given to the window the first time it is asked for, so the id stays the same for the
/// window's lifetime and no two windows share one.
/// </summary>
public static class WindowIdFactory
{
    private static readonly ConditionalWeakTable<Window, string> Ids = new();
    private static int _lastNumber;

    public static string GetDefaultWindowId(Window window)
    {
        Guard.ArgumentIsNotNull(window);
        return Ids.GetValue(window, w => $"{w.GetType().Name}#{Interlocked.Increment(ref _lastNumber)}");
    }
}
