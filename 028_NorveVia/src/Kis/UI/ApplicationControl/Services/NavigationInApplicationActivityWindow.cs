using System;
using NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.Kis.UI.ApplicationControl.Services;

/// <summary>
/// Shows the panes of the application activity window in its region. The window hands over its
/// own scoped region manager when it is built and takes it back when it closes.
/// </summary>
public sealed class NavigationInApplicationActivityWindow
{
    public IRegionManager RegionManager { get; set; }

    public void ResetRegionManager() => RegionManager = null;

    /// <summary>
    /// The pane type becomes the region's context before the view is shown, so a view that serves
    /// more than one pane (applications and startup) knows which one it shows.
    /// </summary>
    public void Navigate(Type viewType, PaneType paneType)
    {
        Guard.ArgumentIsNotNull(viewType);

        var region = RegionManager.Regions[ApplicationActivityView.RegionName];
        region.Context = paneType;
        region.SmartNavigate(viewType);
    }
}
