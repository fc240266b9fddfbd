using System.Collections.Concurrent;
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals;

/// <summary>
/// The binding path of each dependency property, made the first time it is asked for and shared
/// by the bindings that code builds.
/// </summary>
internal static class PropertyPathStorage
{
    private static readonly ConcurrentDictionary<DependencyProperty, PropertyPath> Paths = new();

    public static PropertyPath AsPath(this DependencyProperty property) =>
        Paths.GetOrAdd(property, p => new PropertyPath(p));
}
