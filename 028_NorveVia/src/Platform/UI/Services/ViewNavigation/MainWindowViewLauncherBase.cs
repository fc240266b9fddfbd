/*
 * Provides main-window navigation for derived launchers: showing the dashboard, the main window,
 * the protection page and the active-threats view, plus a helper that sends parameters to a
 * notification view. The navigation service and region manager are resolved from the container
 * lazily, on first use, while the product type and protection launcher are resolved in the
 * constructor. All dashboard overloads pass through one private method, so they differ only in the
 * show mode and the callback they forward.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using NorveVia.Kis.UI.Dashboard.View;
using NorveVia.Kis.UI.NotificationCenter.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Protection;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;

namespace NorveVia.Platform.UI.Services.ViewNavigation;

public abstract class MainWindowViewLauncherBase
{
    /// <summary>
    /// The container is checked before any resolve, so a null container fails at construction,
    /// while failures resolving the lazy members appear only on the first navigation that uses
    /// them.
    /// </summary>
    protected MainWindowViewLauncherBase(IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(container, "container");
        Tracer = ComponentTracer.Get(CoreTraceComponents.Navigation, this, false);
        _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
        _productType = container.Resolve<ProductType>();
        _regionManager = new Lazy<IRegionManager>(container.Resolve<IRegionManager>);
        _protectionViewLauncher = container.Resolve<IProtectionViewLauncher>();
    }

    public void ShowDashboard()
    {
        ShowDashboardImpl(ShowViewMode.None);
    }

    public void ShowDashboard(Action actionAfterNavigate)
    {
        ShowDashboardImpl(ShowViewMode.None, actionAfterNavigate);
    }

    public void ShowDashboard(ShowViewMode showMode)
    {
        ShowDashboardImpl(showMode);
    }

    public void ShowMainWindow()
    {
        _navigationInMainWindow.Value.ShowMainWindow(true);
    }

    public void ShowProtectionPage()
    {
        _protectionViewLauncher.ShowProtection();
    }

    public void ShowMainWindowOnlyIfNotVisible()
    {
        _navigationInMainWindow.Value.ShowMainWindowOnlyIfNotVisible();
    }

    public void ShowThreats(uint groupId)
    {
        // The id is stored as a boxed uint under the key "groupId", which the active-threats view
        // must read with that key and type.
        var navigationParameters = new Dictionary<string, object> { { "groupId", groupId } };

        _navigationInMainWindow.Value.ShowInMainWindow<NotificationCenterActiveThreats>(navigationParameters, null);
    }

    protected void NavigatingToNotificationCenter<TView>(Dictionary<string, object> navigationParameters)
        where TView : UserControl
    {
        // The `as` cast yields null both when no view is active and when a view of another type is
        // active, so both cases fall through to normal navigation below.
        var notificationView = _regionManager.Value.FindActiveViewInRegion("InnerMainWindowRegion", true) as TView;
        if (notificationView != null)
        {
            Tracer.TraceInformation("NotificationCenterPage is active");
            // The re-navigation is queued on the UI thread and not awaited, so ShowMainWindow
            // below may run before it.
            Executers.InUiAsync(() =>
            {
                var regionCurrent = _regionManager.Value.Regions["InnerMainWindowRegion"];
                // The parameters ride on the region context only around this request and are
                // cleared afterwards, so later navigations in the region do not see them.
                regionCurrent.Context = navigationParameters;
                regionCurrent.NavigationService.RequestNavigate(new Uri(typeof(TView).FullName, UriKind.Relative));
                regionCurrent.Context = null;
            });
            // The view is not navigated a second time, but the main window is still brought up,
            // as the navigation below would do.
            ShowMainWindow();
            return;
        }

        // This runs only when the view was not already active.
        _navigationInMainWindow.Value.ShowInMainWindow<TView>(navigationParameters, null);
    }

    private void ShowDashboardImpl(ShowViewMode showMode = ShowViewMode.None, Action actionAfterNavigate = null)
    {
        // The casts pick a specific overload: no string parameters and no first action, with the
        // caller's callback and show mode forwarded.
        _navigationInMainWindow.Value.ShowInMainWindow<BBDashboardView>((IEnumerable<KeyValuePair<string, string>>)null, default(Action), actionAfterNavigate, showMode);
    }

    protected ComponentTracer Tracer { get; }
    /// <summary>
    /// Lazy wrappers defer resolution until the first .Value access.
    /// </summary>
    protected readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    protected readonly ProductType _productType;
    protected readonly Lazy<IRegionManager> _regionManager;
    protected readonly IProtectionViewLauncher _protectionViewLauncher;
}
