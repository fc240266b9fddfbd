/*
 * Delivers navigated-to and navigated-from notifications to a view and to its DataContext,
 * supporting both the UiKit INavigationAware and Prism's INavigationAware. Each candidate gets at
 * most one call per notification. The UiKit interface takes precedence and receives null instead
 * of the Prism context.
 */
using System.Collections.Generic;
using System.Windows;
using NorveVia.UI.Framework.UiKit.Navigation;
using Prism.Regions;
using INavigationAware = Prism.Regions.INavigationAware;
using NavigationContext = Prism.Regions.NavigationContext;
using UiKitNavigationAware = NorveVia.UI.Framework.UiKit.Navigation.INavigationAware;

namespace NorveVia.UI.Common.Navigation;

public sealed class UiKitNavigationAwareDispatcher : INavigationAwareDispatcher
{
    private static IEnumerable<object> GetCandidates(object? item)
    {
        // A null item yields no candidates, so nothing is notified.
        if (item == null) yield break;

        yield return item;

        var dataContext = (item as FrameworkElement)?.DataContext;

        // Skipping a DataContext that is the item itself keeps a view that is its own DataContext
        // from being notified twice.
        if (dataContext != null && dataContext != item)
            yield return dataContext;
    }
    
    public void NotifyNavigatedTo(object? item, NavigationContext? navigationContext)
    {
        foreach (var candidate in GetCandidates(item))
        {
            if (candidate is UiKitNavigationAware uiKitNavigationAware)
            {
                // The UiKit handler always gets null; the Prism NavigationContext is never passed
                // on to it.
                uiKitNavigationAware.OnNavigatedTo(null);
            }
            else if (candidate is INavigationAware prismNavigationAware)
            {
                prismNavigationAware.OnNavigatedTo(navigationContext);
            }
        }
    }

    public void NotifyNavigatedFrom(object? item, NavigationContext? navigationContext)
    {
        foreach (var candidate in GetCandidates(item))
        {
            if (candidate is UiKitNavigationAware uiKitNavigationAware)
            {
                uiKitNavigationAware.OnNavigatedFrom(null);
            }
            else if (candidate is INavigationAware prismNavigationAware)
            {
                prismNavigationAware.OnNavigatedFrom(navigationContext);
            }
        }
    }
}
