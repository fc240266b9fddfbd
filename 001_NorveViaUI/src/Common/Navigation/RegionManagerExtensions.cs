/*
 * Helpers over Prism's IRegionManager and the WPF logical tree. They locate the active view of a
 * named region and unwrap IViewReplacer wrappers to reach the real view and its view model. They
 * also check for or remove views, and find the region manager or region name attached to an
 * element or its ancestors. Every active-view lookup goes through the private
 * FindActiveViewInRegion, which applies a selector to the region's ActiveViews and can trace why
 * nothing matched. Matching is by full type name, so a wrapper, its wrapper interface or the view
 * it wraps can each satisfy a requested type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation;

public static class RegionManagerExtensions
{
    /// <summary>
    /// One tracer under the navigation component is shared by all the static helpers.
    /// </summary>
    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Navigation);
    
    /// <summary>
    /// Finds active view in region. Starts findings from region manager and goes up to the closest parent.
    /// </summary>
    /// <param name="regionManager">IRegionManager</param>
    /// <param name="regionName">Name of the region</param>
    /// <param name="traceViewFindErrors">Should we trace errors when viewType wasn't found</param>
    /// <returns>Active view.</returns>
    public static FrameworkElement? FindActiveViewInRegion(this IRegionManager regionManager, string regionName, bool traceViewFindErrors = false)
    {
        // SingleOrDefault returns null when no view is active and throws when more than one is, so
        // this overload expects at most one active view.
        var view = FindActiveViewInRegion(regionManager, regionName,
            activeViews => activeViews.SingleOrDefault(), traceViewFindErrors: traceViewFindErrors);
        // A wrapper is replaced by its target, and a result that is not a FrameworkElement comes
        // back as null.
        return UnwrapTargetViewIfNecessary(view) as FrameworkElement;
    }

    /// <summary>
    /// Finds active view in region. Starts findings from region manager and goes up to the closest parent.
    /// </summary>
    /// <param name="regionManager">IRegionManager</param>
    /// <param name="regionName">Name of the region</param>
    /// <param name="viewType">View type to find</param>
    /// <param name="traceViewFindErrors">Should we trace errors when viewType wasn't found</param>
    /// <returns>Returns active view if viewType is found.</returns>
    public static object? FindActiveViewInRegion(this IRegionManager regionManager, string regionName, string viewType, bool traceViewFindErrors = false)
    {
        // The first active view that matches by name is returned. Unlike the parameterless
        // overload, a wrapped view is returned still wrapped.
        return FindActiveViewInRegion(regionManager, regionName,
            activeViews => activeViews.FirstOrDefault(v => IsViewOfType(v, viewType)),
            traceViewFindErrors: traceViewFindErrors);
    }
    
    /// <summary>
    /// Finds active view in region. Starts findings from region manager and goes up to the closest parent.
    /// </summary>
    /// <param name="regionManager">IRegionManager</param>
    /// <param name="regionName">Name of the region</param>
    /// <returns>Active view.</returns>
    public static TView? FindActiveViewInRegion<TView>(this IRegionManager regionManager, string regionName) where TView : FrameworkElement
    {
        Guard.ArgumentIsNotNull(regionManager, null, nameof(regionManager));
        Guard.ArgumentIsNotNullOrEmpty(regionName, $"{nameof(regionName)} must not be null or empty", nameof(regionName));

        // IsViewOfType compares this name against the view, its wrapper interface and its
        // unwrapped target.
        var viewType = RegionExtensions.GetWrappedViewFullName<TView>(false);
        // Find-error tracing stays off here, because this method writes its own warnings for each
        // failure below.
        var view = FindActiveViewInRegion(regionManager, regionName, viewType);
        if (view == null)
        {
            Trace.TraceWarning($"View '{viewType}' is not found in region '{regionName}'.");
            return null;
        }

        // A replacer whose GetTargetView returns null ends up in the next branch.
        var unwrappedView = UnwrapTargetViewIfNecessary(view);
        if (unwrappedView == null)
        {
            Trace.TraceWarning($"Cannot unwrap view '{view.GetType()}'");
            return null;
        }
        
        // The match was by full name only, and FullName omits the assembly, so the cast can still
        // fail.
        if (unwrappedView as TView is not { } fe)
        {
            Trace.TraceWarning($"Unwrapped view '{unwrappedView.GetType()}' is not {typeof(TView)}");
            return null;
        }   

        return fe;
    }

    public static void RemoveFromHistory<T>(this IRegionManager regionManager, string regionName) where T : FrameworkElement
    {
        Guard.ArgumentIsNotNull(regionManager, null, nameof(regionManager));
        Guard.ArgumentIsNotNullOrEmpty(regionName, null, nameof(regionName));

        // There is no ContainsRegionWithName check before the indexer, so the region must already
        // exist.
        var region = regionManager.Regions[regionName];
        RegionExtensions.RemoveFromJournal<T>(region);
    }

    public static IRegionManager? FindRegionManager(this DependencyObject dependencyObject)
    {
        Guard.ArgumentIsNotNull(dependencyObject, null, nameof(dependencyObject));
        
        return FindRegionManagerInternal(dependencyObject);
    }
    
    /// <summary>
    /// Walks up the logical tree, one recursive call per level, and returns the first RegionManager
    /// attached value found.
    /// </summary>
    private static IRegionManager? FindRegionManagerInternal(DependencyObject dependencyObject)
    {
        Guard.ArgumentIsNotNull(dependencyObject, null, nameof(dependencyObject));

        var regionManager = RegionManager.GetRegionManager(dependencyObject);
        if (regionManager != null)
        {
            return regionManager;
        }
            
        var parent = LogicalTreeHelper.GetParent(dependencyObject);
        if (parent == null)
        {
            // When the logical tree ends, the walk jumps to the hosting window. An element cut off
            // from its logical parents can still reach a manager set on its window. A Window
            // itself takes no further step, which ends the walk.
            if (dependencyObject is not Window)
            {
                parent = Window.GetWindow(dependencyObject);
            }
            
            if (parent == null)
            {
                return null;
            }
        }

        return FindRegionManagerInternal(parent);
    }

    public static string? FindRegionName(this DependencyObject dependencyObject)
    {
        Guard.ArgumentIsNotNull(dependencyObject, null, nameof(dependencyObject));
        
        return FindRegionNameInternal(dependencyObject);
    }

    public static object? GetViewModel(object view)
    {
        // Accepts wrapped or plain views; anything that is not a FrameworkElement after unwrapping
        // yields null.
        var unwrappedView = UnwrapTargetViewIfNecessary(view);
        var fe = unwrappedView as FrameworkElement;
        return fe?.DataContext;
    }

    public static bool HasViewInRegion<TView>(this IRegionManager regionManager, string regionName) where TView : class
    {
        Guard.ArgumentIsNotNull(regionManager, null, nameof(regionManager));
        Guard.ArgumentIsNotNull(regionName, null, nameof(regionName));

        var regions = regionManager.Regions;
        if (!regions.ContainsRegionWithName(regionName))
        {
            return false;
        }
            
        var region = regions[regionName];
        // The raw ActiveViews are tested with is, so a wrapper does not count as the type of the
        // view it wraps.
        return region.ActiveViews.Any(v => v is TView);
    }

    /// <summary>
    /// Unlike FindRegionManagerInternal, this walk stops at the logical root and has no window
    /// fallback.
    /// </summary>
    private static string? FindRegionNameInternal(DependencyObject dependencyObject)
    {
        Guard.ArgumentIsNotNull(dependencyObject, null, nameof(dependencyObject));
        
        var regionName = RegionManager.GetRegionName(dependencyObject);
        if (regionName != null)
            return regionName;
            
        var parent = LogicalTreeHelper.GetParent(dependencyObject);
        return parent == null ? null : FindRegionNameInternal(parent);
    }

    /// <summary>
    /// CallerArgumentExpression fills viewSelectorExpression with the caller's selector source
    /// text, which is used only in the trace message.
    /// </summary>
    private static object? FindActiveViewInRegion(
        this IRegionManager regionManager,
        string regionName,
        Func<IViewsCollection, object?> viewSelector,
        bool traceViewFindErrors = false,
        [CallerArgumentExpression("viewSelector")] string? viewSelectorExpression = null)
    {
        Guard.ArgumentIsNotNull(regionManager, null, nameof(regionManager));
        Guard.ArgumentIsNotNull(regionName, null, nameof(regionName));
        Guard.ArgumentIsNotNull(viewSelector, null, nameof(viewSelector));

        if (!regionManager.Regions.ContainsRegionWithName(regionName))
        {
            if (traceViewFindErrors)
            {
                Trace.TraceError($"Region collection doesn't contain region {regionName}");
            }
            return null;
        }
        
        var region = regionManager.Regions[regionName];
        var view = viewSelector(region.ActiveViews);
        // A found view returns here. When nothing matched and tracing is off, the next check
        // returns null without logging.
        if (view != null) 
            return view;
        
        if (!traceViewFindErrors)
            return view;

        // Lists the short type names of the active views and of all views, to explain the miss.
        var inActiveViewsTypes = string.Join(", ", region.ActiveViews.Select(av => av.GetType().Name));
        var presentedViews = string.Join(", ", region.Views.Select(av => av.GetType().Name));
        Trace.TraceError($"Region {regionName} active views doesn't contain view which matches the condition [{viewSelectorExpression}]. Active views: {inActiveViewsTypes}. All views: {presentedViews}");

        return view;
    }

    private static bool IsViewOfType(object view, string viewType)
    {
        // Three names are tried: the view's own type, the type RegionExtensions reports as its
        // wrapper interface or view type, and the unwrapped target's type. Any one match is
        // enough.
        return string.Equals(view.GetType().FullName, viewType) ||
               string.Equals(RegionExtensions.GetWrapperInterfaceOrViewType(view).FullName, viewType) ||
               string.Equals(UnwrapTargetViewIfNecessary(view)?.GetType().FullName, viewType);
    }

    private static object? UnwrapTargetViewIfNecessary(object? view)
    {
        // Only one level is unwrapped; a target that is itself a replacer is returned as is.
        return view is IViewReplacer viewReplacer ? viewReplacer.GetTargetView() : view;
    }
}
