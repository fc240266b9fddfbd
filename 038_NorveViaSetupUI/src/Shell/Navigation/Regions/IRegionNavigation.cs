/*
 * Holds the central region manager, which keeps named regions in a dictionary and sends out
 * Navigated events. Regions are added and removed by name, and a lookup returns the region or
 * null. When a region shows a view it calls RaiseNavigatedToViewEvent, which passes the region
 * name, the view and the view's DataContext to every subscriber.
 */
using System;
using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Setup.UI.Shell.Navigation.Regions
{
  public class NavigatedEventArgs : EventArgs
  {
    /// <summary>
    /// View is required but ViewModel may be null, because it is taken from the view's DataContext,
    /// which need not be set.
    /// </summary>
    internal NavigatedEventArgs(string regionName, object view, object viewModel)
    {
      RegionName = regionName ?? throw new ArgumentNullException(nameof(regionName));
      View = view ?? throw new ArgumentNullException(nameof(view));
      ViewModel = viewModel;
    }

    public string RegionName { get; }
    
    public object View { get; }

    public object ViewModel { get; }
  }
  
  public interface IRegionNavigation
  {
    event EventHandler<NavigatedEventArgs> Navigated;
  }

  internal class RegionManager : IRegionManager, IRegionRegistry, IRegionNavigation, IRegionNavigationEvents
  {
    /// <summary>
    /// Keyed by region name; Dictionary.Add throws ArgumentException when a second region with the
    /// same name is registered.
    /// </summary>
    private readonly System.Collections.Generic.IDictionary<string, IRegion> _regions = new System.Collections.Generic.Dictionary<string, IRegion>();
    /// <summary>
    /// Subscribers live in this list, and every read or write of it takes a lock on the list
    /// itself.
    /// </summary>
    private readonly System.Collections.Generic.List<EventHandler<NavigatedEventArgs>> _navigatedEventHandlers = new System.Collections.Generic.List<EventHandler<NavigatedEventArgs>>();

    public event EventHandler<NavigatedEventArgs> Navigated
    {
      add
      {
        lock (_navigatedEventHandlers)
        {
          // Adding the same handler twice stores it twice, and List.Remove drops only its first
          // occurrence.
          _navigatedEventHandlers.Add(value);
        }
      }
      remove
      {
        lock (_navigatedEventHandlers)
        {
          _navigatedEventHandlers.Remove(value);
        }
      }
    }

    public void RegisterRegion(IRegion region)
    {
      Guard.ArgumentIsNotNull(region, null, nameof(region));
      _regions.Add(region.Name, region);
    }

    public void UnregisterRegion(string regionName)
    {
      Guard.ArgumentIsNotNull(regionName, null, nameof(regionName));
      _regions.Remove(regionName);
    }

    public IRegion GetRegion(string regionName)
    {
      Guard.ArgumentIsNotNull(regionName, null, nameof(regionName));
      // TryGetValue leaves region null for an unknown name, so callers get null instead of an
      // exception.
      _regions.TryGetValue(regionName, out var region);
      return region;
    }

    public void RaiseNavigatedToViewEvent(IRegion region, FrameworkElement view)
    {
      Guard.ArgumentIsNotNull(region, null, nameof(region));
      Guard.ArgumentIsNotNull(view, null, nameof(view));
      EventHandler<NavigatedEventArgs>[] handlers;
      lock (_navigatedEventHandlers)
      {
        // Copying under the lock and invoking outside it lets a handler subscribe or unsubscribe
        // during dispatch without changing the list being iterated.
        handlers = _navigatedEventHandlers.ToArray();
      }
      var regionName = region.Name;
      // Each handler receives its own NavigatedEventArgs built from the same region name, view and
      // DataContext.
      foreach (var handler in handlers)
        handler.Invoke(this, new NavigatedEventArgs(regionName, view, view.DataContext));
    }
  }
}
