namespace NorveVia.UI.Core.Navigation;

using System;
using System.Collections.Generic;
using System.Windows;

/// <summary>
/// Provides information about visible windows-related functionality.
/// </summary>
public interface IVisibleViewsController
{
    /// <summary>
    /// Gets visible windows (child windows)
    /// </summary>
    List<VisibleWindow> VisibleWindows { get; }

    /// <summary>
    /// Gets minimized windows
    /// </summary>
    List<VisibleWindow> MinimizedWindows { get; }

    /// <summary>
    /// Triggered when list of visible windows changes.
    /// </summary>
    event EventHandler VisibleWindowsChanged;

    /// <summary>
    /// Gets a value indicating whether is main window visible.
    /// </summary>
    bool IsMainWindowVisible { get; }

    /// <summary>
    /// Returns a value indicating whether speciefied view (by type) is currently visible.
    /// </summary>
    /// <typeparam name="T">The type of view.</typeparam>
    bool IsViewVisible<T>();

    /// <summary>
    /// Returns a value indicating whether specefied view  (by type name) is currently visible.
    /// </summary>
    /// <param name="viewType">The type of view.</param>
    bool IsViewVisible(string viewType);

    /// <summary>
    /// Returns a value indicating whether parent <see cref="Window"/> of the specfied view or the view itself is visible.
    /// </summary>
    /// <param name="view">The view.</param>
    bool IsParentWindowVisible(DependencyObject view);

    /// <summary>
    /// Tries to find window for specified view type name, returns <see langword="null" /> if not found.
    /// </summary>
    /// <param name="viewType">The type of view.</param>
    /// <returns>View, if found, otherwise <see langword="null" />.</returns>
    DependencyObject TryFindActiveView(string viewType);

    /// <summary>
    /// Tries to find window for specified view type name.
    /// </summary>
    /// <param name="viewType">The type of view.</param>
    /// <returns>View, if found, otherwise <see langword="null" />.</returns>
    /// <exception cref="NavigationException">If view was not found.</exception>
    DependencyObject FindActiveView(string viewType);
}
