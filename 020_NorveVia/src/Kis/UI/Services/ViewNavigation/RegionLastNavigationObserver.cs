/*
 * Keeps the most recent navigation of one named Prism region and raises LastNavigationChanged when
 * it changes. Hooking the region is retried whenever the region collection changes, until the
 * region exists. After that, the Navigated handler replaces LastNavigation, and the subscription
 * to region changes is dropped.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;


namespace NorveVia.Kis.UI.Services.ViewNavigation
{
  public class RegionLastNavigationObserver
  {
    private readonly IRegionManager _regionManager;

    public RegionLastNavigationObserver(string regionName, IRegionManager regionManager)
    {
      Guard.ArgumentIsNotNullOrWhiteSpace(regionName);
      Guard.ArgumentIsNotNull(regionManager);

      this._regionName = regionName;
      this._regionManager = regionManager;

      this._regionManager.Regions.CollectionChanged += this.OnRegionsChanged;

      // Queued instead of run directly, so the first attempt happens on the UI thread after
      // construction returns.
      Executers.InUiAsync(this.CreateObserver);
    }

    public RegionLastNavigationInfo LastNavigation { get; private set; }

    public event EventHandler LastNavigationChanged = EmptyDelegate.For<EventHandler>();

    private void OnRegionsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      this.CreateObserver();
    }

    private void CreateObserver()
    {
      Executers.InUiSync(() =>
      {
        // Makes repeated calls harmless, whether from the queued first attempt or from later
        // collection changes.
        if (this._observerCreated)
        {
          return;
        }

        var region = this._regionManager.Regions.FirstOrDefault(r => r.Name == this._regionName);

        // The region is not registered yet; the next CollectionChanged event tries again.
        if (region == null)
        {
          return;
        }

        region.NavigationService.Navigated += (s, args) =>
        {
          this.LastNavigation = new RegionLastNavigationInfo(this._regionName, args);
          this.LastNavigationChanged(this, EventArgs.Empty);
        };

        // Seeds the record from the view already active when the hook is made. In that case
        // ActiveViewTypeName holds a type's full name rather than a URI.
        var lastView = region.ActiveViews.LastOrDefault();

        if (lastView != null)
        {
          this.LastNavigation = new RegionLastNavigationInfo(this._regionName, lastView.GetType());
          this.LastNavigationChanged(this, EventArgs.Empty);
        }

        this._observerCreated = true;

        this._regionManager.Regions.CollectionChanged -= this.OnRegionsChanged;
      });
    }

    private bool _observerCreated;
    private readonly string _regionName;
  }
}
