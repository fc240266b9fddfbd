using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Windows;

/// <summary>
/// The hooks added to each window's procedure, by window id and hook id. A window holds at most one
/// hook under an id: adding under an id the window already holds does nothing. A window whose
/// handle is not made yet gets its hook once its source is initialized.
/// </summary>
public static class WindowHookStorage
{
    private static readonly object Sync = new();
    private static readonly Dictionary<string, Dictionary<string, HookEntry>> Hooks = new();

    public static void AddHook(Window window, HwndSourceHook hook, string hookId)
    {
        Guard.ArgumentIsNotNull(window);
        Guard.ArgumentIsNotNull(hook);
        Guard.ArgumentIsNotNull(hookId);

        var windowId = WindowIdFactory.GetDefaultWindowId(window);
        var entry = new HookEntry(hook);
        lock (Sync)
        {
            if (!Hooks.TryGetValue(windowId, out var windowHooks))
            {
                windowHooks = new Dictionary<string, HookEntry>();
                Hooks.Add(windowId, windowHooks);
            }

            if (!windowHooks.TryAdd(hookId, entry))
            {
                return;
            }
        }

        window.WhenSourceInitialized(() => Attach(window, entry));
    }

    public static void RemoveHook(Window window, string hookId)
    {
        Guard.ArgumentIsNotNull(window);
        RemoveHook(WindowIdFactory.GetDefaultWindowId(window), hookId);
    }

    public static void RemoveHook(string windowId, string hookId)
    {
        Guard.ArgumentIsNotNull(windowId);
        Guard.ArgumentIsNotNull(hookId);

        HookEntry entry;
        lock (Sync)
        {
            if (!Hooks.TryGetValue(windowId, out var windowHooks) || !windowHooks.Remove(hookId, out entry))
            {
                return;
            }

            if (windowHooks.Count == 0)
            {
                Hooks.Remove(windowId);
            }

            entry.IsRemoved = true;
        }

        entry.Source?.RemoveHook(entry.Hook);
    }

    private static void Attach(Window window, HookEntry entry)
    {
        var source = HwndSource.FromHwnd(new WindowInteropHelper(window).Handle);
        lock (Sync)
        {
            // The hook may have been removed while the window was waiting for its handle.
            if (entry.IsRemoved || source == null)
            {
                return;
            }

            entry.Source = source;
        }

        source.AddHook(entry.Hook);
    }

    private sealed class HookEntry(HwndSourceHook hook)
    {
        public HwndSourceHook Hook { get; } = hook;

        public HwndSource Source { get; set; }

        public bool IsRemoved { get; set; }
    }
}
