/*
 * Drives Prism region navigation from attached properties on WPF elements. A StartNavigate call
 * must come first: it finds a region manager, either passed in or found by walking up
 * FrameworkElement.Parent, and stores it weakly per element. If a target type is already known, it
 * navigates at once. After that, changes to NavigationTarget reuse the stored manager and navigate
 * through Executers.InUiAsync. If that navigation fails, the old value is written back under a
 * suspension flag so that the write-back does not navigate again. NavigationTargetWithContext sets
 * the region context and then forwards its type to NavigationTarget, and each successful
 * navigation raises the static Navigated event.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
  public sealed class RegionNavigationBehavior
  {
    /// <summary>
    /// Changing this value only stores it until StartNavigate has cached a region manager for the
    /// same element.
    /// </summary>
    public static readonly DependencyProperty NavigationTargetProperty = DependencyProperty.RegisterAttached("NavigationTarget", typeof(Type), typeof(RegionNavigationBehavior), new FrameworkPropertyMetadata((object) null, new PropertyChangedCallback(RegionNavigationBehavior.OnNavigateTargetPropertyChanged)));
    /// <summary>
    /// Setting this sets the element's region context and then NavigationTarget, which starts the
    /// navigation.
    /// </summary>
    public static readonly DependencyProperty NavigationTargetWithContextProperty = DependencyProperty.RegisterAttached("NavigationTargetWithContext", typeof(NavigationTarget), typeof(RegionNavigationBehavior), new FrameworkPropertyMetadata((object) null, new PropertyChangedCallback(RegionNavigationBehavior.OnNavigationTargetWithContextPropertyChanged)));
    /// <summary>
    /// Stays true only while a failed navigation writes the previous target back, so that change is
    /// ignored.
    /// </summary>
    private static readonly DependencyProperty SuspendNavigationOnTargetPropertyChangedProperty = DependencyProperty.RegisterAttached("SuspendNavigationOnTargetPropertyChanged", typeof(bool), typeof(RegionNavigationBehavior), new PropertyMetadata((object) false));
    /// <summary>
    /// Keyed weakly by element, and the manager is held through a WeakReference, so neither the
    /// element nor the manager is kept alive. In design mode the reference can point to null.
    /// </summary>
    private static readonly ConditionalWeakTable<DependencyObject, WeakReference> RegionManagerCache = new ConditionalWeakTable<DependencyObject, WeakReference>();

    /// <summary>
    /// Starts with an empty handler so it can be raised without a null check; the sender is always
    /// null.
    /// </summary>
    public static event EventHandler<RegionNavigationBehavior.NavigationEventArgs> Navigated = (o, e) => { };

    [AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
    public static Type GetNavigationTarget(DependencyObject target)
    {
      Guard.ArgumentIsNotNull(target, null, nameof (target));
      return (Type) target.GetValue(RegionNavigationBehavior.NavigationTargetProperty);
    }

    public static void SetNavigationTarget(DependencyObject target, Type value)
    {
      Guard.ArgumentIsNotNull(target, null, nameof (target));
      target.SetValue(RegionNavigationBehavior.NavigationTargetProperty, value);
    }

    public static NavigationTarget GetNavigationTargetWithContext(FrameworkElement element)
    {
      return (NavigationTarget) element.GetValue(RegionNavigationBehavior.NavigationTargetWithContextProperty);
    }

    public static void SetNavigationTargetWithContext(FrameworkElement element, NavigationTarget value)
    {
      element.SetValue(RegionNavigationBehavior.NavigationTargetWithContextProperty, value);
    }

    /// <summary>
    /// Reads the default value of the designer's IsInDesignMode metadata. When it is true,
    /// StartNavigate accepts a null region manager.
    /// </summary>
    public static bool IsInDesignModeProperty => (bool) DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof (DependencyObject)).DefaultValue;

    /// <summary>
    /// The target comes only from the attached property. If it is unset, the manager is still
    /// cached but nothing navigates yet.
    /// </summary>
    public static void StartNavigate(IRegionManager regionManager, DependencyObject target)
    {
      Guard.Argument(regionManager != null || RegionNavigationBehavior.IsInDesignModeProperty, null, "regionManager != null || IsInDesignModeProperty");
      Guard.ArgumentIsNotNull(target, null, nameof (target));
      RegionNavigationBehavior.CacheRegionManagerAndNavigate(target, regionManager, RegionNavigationBehavior.TryGetNavigationTarget(target));
    }

    /// <summary>
    /// The attached property wins; defaultNavigationTarget is used only when the property is null.
    /// </summary>
    public static void StartNavigate(IRegionManager regionManager, DependencyObject target, Type defaultNavigationTarget)
    {
      Guard.Argument(regionManager != null || RegionNavigationBehavior.IsInDesignModeProperty, null, "regionManager != null || IsInDesignModeProperty");
      Guard.ArgumentIsNotNull(target, null, nameof (target));
      Guard.ArgumentIsNotNull(defaultNavigationTarget, null, nameof (defaultNavigationTarget));
      RegionNavigationBehavior.CacheRegionManagerAndNavigate(target, regionManager, RegionNavigationBehavior.TryGetNavigationTarget(target, defaultNavigationTarget));
    }

    public static void StartNavigate(FrameworkElement regionManagerOwningElement, DependencyObject target)
    {
      Guard.ArgumentIsNotNull(regionManagerOwningElement, null, nameof (regionManagerOwningElement));
      Guard.ArgumentIsNotNull(target, null, nameof (target));
      // If no ancestor has a region manager, nothing happens and nothing is cached.
      RegionNavigationBehavior.TryGetRegionManager(regionManagerOwningElement).Do<IRegionManager>(regionManager => RegionNavigationBehavior.StartNavigate(regionManager, target));
    }

    public static void StartNavigate(FrameworkElement regionManagerOwningElement, DependencyObject target, Type defaultNavigationTarget)
    {
      Guard.ArgumentIsNotNull(regionManagerOwningElement, null, nameof (regionManagerOwningElement));
      Guard.ArgumentIsNotNull(target, null, nameof (target));
      Guard.ArgumentIsNotNull(defaultNavigationTarget, null, nameof (defaultNavigationTarget));
      RegionNavigationBehavior.TryGetRegionManager(regionManagerOwningElement).Do<IRegionManager>(regionManager => RegionNavigationBehavior.StartNavigate(regionManager, target, defaultNavigationTarget));
    }

    /// <summary>
    /// Returns None only when both the property and the default are null.
    /// </summary>
    private static Option<Type> TryGetNavigationTarget(DependencyObject target, Type defaultNavigationTarget = null) => Option.FromReference<Type>(RegionNavigationBehavior.GetNavigationTarget(target) ?? defaultNavigationTarget);

    /// <summary>
    /// Walks the logical Parent chain and returns the first manager found. It stops with None at
    /// the root or at a parent that is not a FrameworkElement.
    /// </summary>
    private static Option<IRegionManager> TryGetRegionManager(FrameworkElement frameworkElement)
    {
      while (frameworkElement != null)
      {
        IRegionManager regionManager = RegionManager.GetRegionManager(frameworkElement);
        if (regionManager != null)
          return Option.Some<IRegionManager>(regionManager);
        frameworkElement = frameworkElement.Parent as FrameworkElement;
      }
      return Option.None<IRegionManager>();
    }

    private static void OnNavigateTargetPropertyChanged(
      DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      // True only during the write-back in the failure callback, so restoring the old target does
      // not start a navigation back to it.
      if (RegionNavigationBehavior.IsSuspendedNavigationOnTargetPropertyChanged(d))
        return;
      Type oldValue = e.OldValue as Type;
      Type newValue = e.NewValue as Type;
      if (oldValue == newValue)
        return;
      ContentControl contentControl;
      if (newValue == (Type) null)
      {
        NavigationTrace.Tracer.TraceWarning("Region navigation: ignoring null navigation target");
      }
      else
      {
        // In design mode it creates the view directly as content, which needs a parameterless
        // constructor, and then still goes on to the cache lookup.
        if (RegionNavigationBehavior.IsInDesignModeProperty && (contentControl = d as ContentControl) != null)
          contentControl.Content = Activator.CreateInstance(newValue);
        WeakReference weakReference;
        // No cache entry means StartNavigate has not run for this element, so the new value is
        // only stored.
        if (!RegionNavigationBehavior.RegionManagerCache.TryGetValue(d, out weakReference))
          return;
        // A collected or null manager drops the cache entry, so later changes stop navigating
        // until StartNavigate runs again.
        if (weakReference.Target is IRegionManager regionManager)
          Executers.InUiAsync((Action) (() => RegionNavigationBehavior.Navigate(newValue, RegionManager.GetRegionName(d), regionManager, (Action) (() =>
          {
            // Failure handler: for example, if the target goes from A to B and B fails, the
            // property returns to A while the flag is set, so A is not navigated to again. The
            // finally block clears the flag even if SetValue throws.
            RegionNavigationBehavior.SuspendNavigationOnTargetPropertyChanged(d);
            try
            {
              d.SetValue(RegionNavigationBehavior.NavigationTargetProperty, oldValue);
            }
            finally
            {
              RegionNavigationBehavior.RestoreNavigationOnTargetPropertyChanged(d);
            }
          }))), DispatcherPriority.Loaded);
        else
          RegionNavigationBehavior.RegionManagerCache.Remove(d);
      }
    }

    private static void SuspendNavigationOnTargetPropertyChanged(DependencyObject d) => d.SetValue(RegionNavigationBehavior.SuspendNavigationOnTargetPropertyChangedProperty, (object) true);

    private static bool IsSuspendedNavigationOnTargetPropertyChanged(DependencyObject d) => (bool) d.GetValue(RegionNavigationBehavior.SuspendNavigationOnTargetPropertyChangedProperty);

    /// <summary>
    /// ClearValue removes the local value so the flag falls back to its default of false.
    /// </summary>
    private static void RestoreNavigationOnTargetPropertyChanged(DependencyObject d) => d.ClearValue(RegionNavigationBehavior.SuspendNavigationOnTargetPropertyChangedProperty);

    private static void OnNavigationTargetWithContextPropertyChanged(
      DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      NavigationTarget newValue = e.NewValue as NavigationTarget;
      if (newValue == null)
      {
        NavigationTrace.Tracer.TraceWarning("Region navigation: ignoring null navigation target");
      }
      else
      {
        // A null context only triggers a warning and is still passed to SetRegionContext.
        if (newValue.Context == null)
          NavigationTrace.Tracer.TraceWarning("Region navigation: null context");
        // The context is set before the type, so it is already in place when the NavigationTarget
        // callback schedules navigation.
        RegionManager.SetRegionContext(d, newValue.Context);
        RegionNavigationBehavior.SetNavigationTarget(d, newValue.TargetType);
      }
    }

    private static void CacheRegionManagerAndNavigate(
      DependencyObject target,
      IRegionManager regionManager,
      Option<Type> navigationTargetOption)
    {
      WeakReference weakReference;
      // ConditionalWeakTable.Add throws on an existing key, so any earlier entry is removed before
      // the new manager is stored.
      if (RegionNavigationBehavior.RegionManagerCache.TryGetValue(target, out weakReference))
        RegionNavigationBehavior.RegionManagerCache.Remove(target);
      RegionNavigationBehavior.RegionManagerCache.Add(target, new WeakReference(regionManager));
      // A null manager (design mode) is cached, but no navigation starts.
      if (regionManager != null)
        navigationTargetOption.Do<Type>(navigationTarget => RegionNavigationBehavior.Navigate(navigationTarget, RegionManager.GetRegionName(target), regionManager));
    }

    /// <summary>
    /// Without onNavigationFailed, as on the StartNavigate path, a failure that carries an Error
    /// rethrows it inside the callback, and one without an Error is logged as denied. With it, as
    /// on the property-change path, the callback runs instead and nothing is thrown.
    /// </summary>
    private static void Navigate(
      Type navigationTarget,
      string regionName,
      IRegionManager regionManager,
      Action onNavigationFailed = null)
    {
      // The relative URI is the type's FullName; for a type Home in namespace App.Views it is
      // "App.Views.Home".
      regionManager.RequestNavigate(regionName, new Uri(navigationTarget.FullName, UriKind.Relative), navigationResult =>
      {
        bool? result = navigationResult.Result;
        // Only a Result of true counts as success; false and null both take the failure branch.
        if (result.GetValueOrDefault() == true & result.HasValue)
        {
          RegionNavigationBehavior.OnNavigated(new RegionNavigationBehavior.NavigationEventArgs()
          {
            ViewName = navigationTarget.FullName,
            RegionName = regionName
          });
        }
        else
        {
          NavigationTrace.Tracer.TraceWarning($"navigation on {navigationTarget.Name} failed");
          if (onNavigationFailed == null)
          {
            if (navigationResult.Error != null)
              throw navigationResult.Error;
            NavigationTrace.Tracer.TraceError("navigation was denied");
          }
          else
            onNavigationFailed();
        }
      });
    }

    private static void OnNavigated(RegionNavigationBehavior.NavigationEventArgs e) => RegionNavigationBehavior.Navigated(null, e);

    /// <summary>
    /// ViewName holds the same FullName that was used as the navigation URI.
    /// </summary>
    public sealed class NavigationEventArgs : EventArgs
    {
      public string ViewName { get; set; }

      public string RegionName { get; set; }
    }
  }
}
