using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Navigation;

/// <summary>
/// The windows that the product has open, each registered under its view type (and, for a view
/// shown in several windows at once, the unique information that tells them apart). Registering an
/// id again replaces the earlier window; every change raises <see cref="WindowsListChanged"/>.
/// </summary>
public sealed class VisibleWindows
{
    private const char UniqueInfoSeparator = '|';

    private readonly object _sync = new();
    private readonly List<Entry> _entries = new();

    public event EventHandler WindowsListChanged = (_, _) => { };

    /// <summary>
    /// A copy of the registered windows, in the order of registration.
    /// </summary>
    public IReadOnlyList<VisibleWindow> Windows
    {
        get
        {
            lock (_sync)
            {
                return _entries.Select(entry => entry.Window).ToList();
            }
        }
    }

    public void RegisterWindow<TView>(Window window, VisibleWindowType type = VisibleWindowType.SecondaryWindow, string uniqueWindowInfo = null) =>
        RegisterWindow(window, typeof(TView), type, uniqueWindowInfo);

    public void RegisterWindow(Window window, Type viewType, VisibleWindowType type = VisibleWindowType.SecondaryWindow, string uniqueWindowInfo = null)
    {
        Guard.ArgumentIsNotNull(window);
        Guard.ArgumentIsNotNull(viewType);

        var entry = new Entry(viewType, new VisibleWindow
        {
            Window = window,
            Id = GetId(viewType, uniqueWindowInfo),
            Type = type,
            ShortName = viewType.Name
        });

        lock (_sync)
        {
            _entries.RemoveAll(existing => existing.Window.Id == entry.Window.Id);
            _entries.Add(entry);
        }

        WindowsListChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Removes every window of the view type, whatever its unique information.
    /// </summary>
    public void UnregisterWindow<TView>() => UnregisterWindow(typeof(TView));

    public void UnregisterWindow(Type viewType)
    {
        Guard.ArgumentIsNotNull(viewType);
        Remove(entry => entry.ViewType == viewType);
    }

    public void UnregisterWindow(string id)
    {
        Guard.ArgumentIsNotNull(id);
        Remove(entry => entry.Window.Id == id);
    }

    /// <summary>
    /// The window of the view type with the given unique information (none: the one registered
    /// without), or null.
    /// </summary>
    public VisibleWindow FindWindow<TView>(string uniqueWindowInfo = null)
    {
        var id = GetId(typeof(TView), uniqueWindowInfo);
        lock (_sync)
        {
            return _entries.FirstOrDefault(entry => entry.Window.Id == id)?.Window;
        }
    }

    /// <summary>
    /// The windows whose view type has the given full name.
    /// </summary>
    public IReadOnlyList<VisibleWindow> FindWindowsOfType(string viewTypeFullName)
    {
        lock (_sync)
        {
            return _entries.Where(entry => entry.ViewType.FullName == viewTypeFullName).Select(entry => entry.Window).ToList();
        }
    }

    /// <summary>
    /// The windows that are a <typeparamref name="T"/> themselves.
    /// </summary>
    public IReadOnlyList<VisibleWindow> FindWindowsOfType<T>()
    {
        lock (_sync)
        {
            return _entries.Where(entry => entry.Window.Window is T).Select(entry => entry.Window).ToList();
        }
    }

    private void Remove(Predicate<Entry> match)
    {
        int removed;
        lock (_sync)
        {
            removed = _entries.RemoveAll(match);
        }

        if (removed > 0)
        {
            WindowsListChanged(this, EventArgs.Empty);
        }
    }

    private static string GetId(Type viewType, string uniqueWindowInfo) =>
        string.IsNullOrEmpty(uniqueWindowInfo) ? viewType.FullName : viewType.FullName + UniqueInfoSeparator + uniqueWindowInfo;

    private sealed class Entry(Type viewType, VisibleWindow window)
    {
        public Type ViewType { get; } = viewType;

        public VisibleWindow Window { get; } = window;
    }
}
