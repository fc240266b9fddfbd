/*
 * Finds the active view for a WPF dependency object, or returns null.
 */
using System.Windows;

namespace NorveVia.UI.Core.Navigation;

public interface IActiveViewProvider
{
    object? GetActiveView(DependencyObject dependencyObject);
}
