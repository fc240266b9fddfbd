using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Navigation;

/// <summary>
/// What is on screen: the product's registered windows (<see cref="Navigation.VisibleWindows"/>) and the
/// active views of its regions, which each product names through the two abstract members.
/// </summary>
public abstract class VisibleViewsControllerBase : IVisibleViewsController
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");

    private readonly VisibleWindows _windows;

    protected VisibleViewsControllerBase(VisibleWindows windows)
    {
        Guard.ArgumentIsNotNull(windows);

        _windows = windows;
        _windows.WindowsListChanged += (_, e) => VisibleWindowsChanged(this, e);
    }

    public event EventHandler VisibleWindowsChanged = (_, _) => { };

    public List<VisibleWindow> VisibleWindows =>
        _windows.Windows.Where(window => window.IsWindowVisible && !window.IsWindowMinimized).ToList();

    public List<VisibleWindow> MinimizedWindows => _windows.Windows.Where(window => window.IsWindowMinimized).ToList();

    public bool IsMainWindowVisible =>
        VisibleWindows.Any(window => window.Type is VisibleWindowType.MainWindow or VisibleWindowType.Main);

    public bool IsMainWindowMinimized =>
        MinimizedWindows.Any(window => window.Type is VisibleWindowType.MainWindow or VisibleWindowType.Main);

    /// <summary>
    /// Tells the listeners of <see cref="VisibleWindowsChanged"/> to read the window lists again, after a window
    /// was shown or restored outside <see cref="Navigation.VisibleWindows"/>.
    /// </summary>
    public void UpdateVisibleWindows() => VisibleWindowsChanged(this, EventArgs.Empty);

    public bool IsViewVisible<T>() => IsViewVisible(typeof(T).FullName);

    /// <summary>
    /// A view registered as a window counts when that window is shown and not minimized; a view of a region
    /// counts when it is the region's active view and its window is shown.
    /// </summary>
    public bool IsViewVisible(string viewType)
    {
        Guard.ArgumentIsNotNull(viewType);

        var windows = _windows.FindWindowsOfType(viewType);
        if (windows.Count > 0)
        {
            return windows.Any(window => window.IsWindowVisible && !window.IsWindowMinimized);
        }

        var view = FindActiveViewInRegions(viewType);
        return view != null && IsParentWindowVisible(view);
    }

    public bool IsParentWindowVisible(DependencyObject view)
    {
        Guard.ArgumentIsNotNull(view);

        var window = view as Window ?? Window.GetWindow(view);
        return window != null && window.IsVisible && window.WindowState != WindowState.Minimized;
    }

    public DependencyObject TryFindActiveView(string viewType)
    {
        Guard.ArgumentIsNotNull(viewType);

        return _windows.FindWindowsOfType(viewType).FirstOrDefault()?.Window ?? FindActiveViewInRegions(viewType);
    }

    public DependencyObject FindActiveView(string viewType) =>
        TryFindActiveView(viewType) ?? throw new InvalidOperationException($"View '{viewType}' is not active in any window or region.");

    /// <summary>
    /// Closes every shown secondary window except the windows of the given view types.
    /// </summary>
    public void CloseAllSecondaryWindows(params Type[] excludedViewTypes)
    {
        var keptWindows = excludedViewTypes.SelectMany(type => _windows.FindWindowsOfType(type.FullName)).ToList();
        foreach (var window in _windows.Windows.Where(window => window.Type == VisibleWindowType.SecondaryWindow && !keptWindows.Contains(window)).ToList())
        {
            window.Window.Close();
        }
    }

    protected abstract IEnumerable<string> GetAllRegionNames();

    /// <summary>
    /// The view with the id (its view type name) when it is the active view of the region; else null.
    /// </summary>
    protected abstract DependencyObject FindActiveViewInRegion(string regionName, string viewId);

    protected void TraceState()
    {
        foreach (var window in _windows.Windows)
        {
            Tracer.TraceInformation($"Window {window.ShortName} ({window.Type}): visible={window.IsWindowVisible}, minimized={window.IsWindowMinimized}");
        }
    }

    private DependencyObject FindActiveViewInRegions(string viewType) =>
        GetAllRegionNames().Select(regionName => FindActiveViewInRegion(regionName, viewType)).FirstOrDefault(view => view != null);
}
