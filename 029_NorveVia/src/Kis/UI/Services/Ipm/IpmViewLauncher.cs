/*
 * Opens in-product notification windows and routes marketplace, news and related pages into the
 * main window. Window requests are traced on the caller's thread and then queued to the UI thread
 * through Executers.InUiAsync. There the launcher reuses, replaces or creates the window,
 * registers it as visible and warms it up. Only in the warm-up callback does it raise a navigation
 * event and show the window in a z-order chosen from the current screen state. Page requests build
 * a navigation parameter dictionary and hand it to NavigationInMainWindow.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Kis.UI.Ipm.IpmEndOfLicense.View;
using NorveVia.Kis.UI.Ipm.IpmEndOfLicense.ViewModel;
using NorveVia.Kis.UI.Ipm.IpmMessageBox.View;
using NorveVia.Kis.UI.Ipm.IpmMessageBox.ViewModel;
using NorveVia.Kis.UI.Ipm.IpmNews.View;
using NorveVia.Kis.UI.Ipm.Marketplace.View;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;
using NorveVia.Kis.UI.Ipm.MidTerm.View;
using NorveVia.Kis.UI.Ipm.MidTerm.ViewModel;
using NorveVia.Kis.UI.Ipm.WrongAlias.View;
using NorveVia.Kis.UI.Ipm.WrongAlias.ViewModel;
using NorveVia.Kis.UI.News.View;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.Services.Marketplace;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.WebBrowser.View;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Threading.Tasks;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;
using Prism.Regions;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;
using WindowShowMode = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.WindowShowMode;

namespace NorveVia.Kis.UI.Services.Ipm
{
    /// <summary>
    /// Stateless apart from its lazily resolved services, so concurrent calls share only those
    /// services and whatever they track, such as the visible-window registry.
    /// </summary>
    public sealed class IpmViewLauncher : IIpmViewLauncher
    {
        /// <summary>
        /// Kept for per-call resolution of views and view models with DependencyOverride arguments,
        /// and of the revocation controller.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Each Lazy resolves its service from the container on the first .Value access, not in the
        /// constructor, so a resolution failure surfaces at first use rather than at construction.
        /// </summary>
        private readonly Lazy<WindowLauncher> _windowLauncher;

        private readonly Lazy<VisibleWindows> _visibleWindows;

        private readonly Lazy<IRegionManager> _regionManager;

        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        private readonly Lazy<PrismViewNavigationEvents> _viewNavigationEvents;

        private readonly Lazy<IScreenStateDetector> _screenStateDetector;

        private readonly Lazy<ViewWarmupLogic> _viewWarmupLogic;

        public IpmViewLauncher(IUnityContainer container)
        {
            // Only the container is checked; the Lazy wrappers below rely on it being non-null
            // when they are first evaluated.
            Guard.ArgumentIsNotNull(container, null, "container");
            _container = container;
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
            _visibleWindows = new Lazy<VisibleWindows>(container.Resolve<VisibleWindows>);
            _regionManager = new Lazy<IRegionManager>(container.Resolve<IRegionManager>);
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
            _viewNavigationEvents = new Lazy<PrismViewNavigationEvents>(container.Resolve<PrismViewNavigationEvents>);
            _screenStateDetector = new Lazy<IScreenStateDetector>(container.Resolve<IScreenStateDetector>);
            _viewWarmupLogic = new Lazy<ViewWarmupLogic>(container.Resolve<ViewWarmupLogic>);
        }

        public void ShowIpmEndOfLicensePage(EndOfLicenseNotification notification, IContent contentHolder = null)
        {
            // Runs on the caller's thread before dispatch; the cast throws InvalidCastException
            // there if PageContent is not a Page.
            ViewLauncherTrace.Tracer.TraceInformation($"Show IPM End-Of-License: {((Page)notification.PageContent).ToTraceString()}, ContentHolder = {contentHolder.ToTraceString()}");
            // Queued to the UI thread, so the method returns before any window exists.
            Executers.InUiAsync(delegate
            {
                // When an end-of-license page is already visible, only the navigation event is
                // raised again; the new notification and contentHolder are not applied to the
                // existing window.
                VisibleWindow visibleWindow = _visibleWindows.Value.FindWindow<IpmEndOfLicensePage>();
                if (visibleWindow != null)
                {
                    _viewNavigationEvents.Value.NotifyNavigatedToView(visibleWindow.Window, ElementNavigationType.Direct);
                    return;
                }
                // The launcher creates the window through the factory and registers it as visible
                // before warm-up, so a second call arriving meanwhile finds it in the check above.
                Window window = _windowLauncher.Value.CreateWindowAndRegisterAsVisible<IpmEndOfLicensePage>(() => CreateWindow());
                // The window is shown only from this callback, after warm-up has finished.
                _viewWarmupLogic.Value.WarmupWindowBeforeShow(window, delegate
                {
                    _viewNavigationEvents.Value.NotifyNavigatedToView(window, ElementNavigationType.Direct);
                    ShowIpmWindowWithDisplaySettings(window, ((Page)notification.PageContent).WindowDisplaySettings);
                });
                // The local function captures notification and contentHolder; the overrides pass
                // them into the view model constructor, and contentHolder may be null since it
                // defaults to null.
                Window CreateWindow()
                {
                    IpmEndOfLicensePage window = new IpmEndOfLicensePage
                    {
                        DataContext = _container.Resolve<IpmEndOfLicensePageViewModel>(new DependencyOverride<EndOfLicenseNotification>(notification), new DependencyOverride<IContent>(contentHolder))
                    };
                    return window;
                }
            });
        }

        /// <summary>
        /// Disposes a content holder if there is one: a null holder becomes an empty Option and
        /// nothing runs. Any exception from Dispose is handed to ExceptionPolicy and not rethrown,
        /// so neither the revoked path nor a window's Closed handler fails because of it.
        /// </summary>
        private static void ReleaseIpmContentHolder(IContent contentHolder)
        {
            try
            {
                Option.FromReference(contentHolder).Do(delegate (IContent c)
                {
                    c.Dispose();
                });
            }
            catch (Exception ex)
            {
                ExceptionPolicy.ProcessExceptionInService(ex);
            }
        }

        public void ShowIpmMessageBox(string tag, MessageBoxNotification notification, IContent contentHolder = null)
        {
            ViewLauncherTrace.Tracer.TraceInformation($"Show IPM message box (content = {notification.ContentId}), ContentHolder = {contentHolder.ToTraceString()}");
            // Resolved on the caller's thread on every call and captured by the UI-thread
            // delegate.
            IRevokedUiNotificationController revokeService = _container.Resolve<IRevokedUiNotificationController>();
            Executers.InUiAsync(delegate
            {
                // The check runs when the queued delegate executes, so a tag revoked between the
                // call and the dispatch is still honoured; the holder is then released because no
                // window will take ownership of it.
                if (revokeService.IsNotificationRevoked(tag))
                {
                    ViewLauncherTrace.Tracer.TraceInformation($"IPM message box (content = {notification.ContentId}) was revoked and wont be shown");
                    ReleaseIpmContentHolder(contentHolder);
                }
                else
                {
                    // Only one message box of this type is kept: an existing one is unregistered
                    // first and then closed, which fires its own Closed handler and releases its
                    // own content holder.
                    _visibleWindows.Value.FindWindow<IpmMessageBox>().Optional().Do(delegate (VisibleWindow w)
                    {
                        _visibleWindows.Value.UnregisterWindow(w.Id);
                        w.Window.Close();
                    });
                    Window window = _windowLauncher.Value.CreateWindowAndRegisterAsVisible<IpmMessageBox>(CreateWindow);
                    // A false result is only logged; the window is still shown, but a later
                    // revocation of the tag will not close it.
                    if (!RevokedUiNotificationWindow.RegisterWindowRevocation(window, revokeService, tag))
                    {
                        ViewLauncherTrace.Tracer.TraceWarning("IPM message box will not be revoked");
                    }
                    // Warm-up and display use the same sequence as the end-of-license page, with
                    // display settings taken from the notification's Settings.
                    _viewWarmupLogic.Value.WarmupWindowBeforeShow(window, delegate (Window w)
                    {
                        _viewNavigationEvents.Value.NotifyNavigatedToView(w, ElementNavigationType.Direct);
                        ShowIpmWindowWithDisplaySettings(w, notification.Settings.WindowDisplaySettings);
                    });
                    Window CreateWindow()
                    {
                        IpmMessageBox window = _container.Resolve<IpmMessageBox>();
                        window.DataContext = _container.Resolve<IpmMessageBoxViewModel>(new DependencyOverride<MessageBoxNotification>(notification));
                        // The window owns contentHolder from here on. Disposal is queued through
                        // another InUiAsync, so it runs after the Closed event has been handled
                        // rather than inside it.
                        window.Closed += delegate
                        {
                            Executers.InUiAsync(delegate
                            {
                                ReleaseIpmContentHolder(contentHolder);
                            });
                        };
                        return window;
                    }
                }
            });
        }

        /// <summary>
        /// Same revoke, replace, create, warm-up and show sequence as the message box overload
        /// above, applied to the promotion window type and view model.
        /// </summary>
        public void ShowIpmMessageBox(string tag, MarketplaceProductOfferMessageBox notification, IContent contentHolder = null)
        {
            ViewLauncherTrace.Tracer.TraceInformation($"Show IPM promo offer message box (content = {notification.Settings.ContentUri})");
            IRevokedUiNotificationController revokeService = _container.Resolve<IRevokedUiNotificationController>();
            Executers.InUiAsync(delegate
            {
                if (revokeService.IsNotificationRevoked(tag))
                {
                    ViewLauncherTrace.Tracer.TraceInformation($"IPM promo offer message box (content = {notification.Settings.ContentUri}) was revoked and wont be shown");
                    ReleaseIpmContentHolder(contentHolder);
                }
                else
                {
                    // Replaces any visible promotion box; an ordinary IpmMessageBox is a different
                    // type and is left open.
                    _visibleWindows.Value.FindWindow<IpmProductPromotionMessageBox>().Optional().Do(delegate (VisibleWindow w)
                    {
                        _visibleWindows.Value.UnregisterWindow(w.Id);
                        w.Window.Close();
                    });
                    Window window = _windowLauncher.Value.CreateWindowAndRegisterAsVisible<IpmProductPromotionMessageBox>(CreateWindow);
                    if (!RevokedUiNotificationWindow.RegisterWindowRevocation(window, revokeService, tag))
                    {
                        ViewLauncherTrace.Tracer.TraceWarning("IPM promo offer message box will not be revoked");
                    }
                    _viewWarmupLogic.Value.WarmupWindowBeforeShow(window, delegate (Window w)
                    {
                        _viewNavigationEvents.Value.NotifyNavigatedToView(w, ElementNavigationType.Direct);
                        ShowIpmWindowWithDisplaySettings(w, notification.Settings.WindowDisplaySettings);
                    });
                    Window CreateWindow()
                    {
                        IpmProductPromotionMessageBox window = _container.Resolve<IpmProductPromotionMessageBox>();
                        window.DataContext = _container.Resolve<IpmProductPromotionMessageBoxViewModel>(new DependencyOverride<MarketplaceProductOfferMessageBox>(notification));
                        // Releases this promotion box's content holder once the window closes,
                        // following the same deferred pattern as the message box.
                        window.Closed += delegate
                        {
                            Executers.InUiAsync(delegate
                            {
                                ReleaseIpmContentHolder(contentHolder);
                            });
                        };
                        return window;
                    }
                }
            });
        }

        /// <summary>
        /// The caller's dictionary is copied, so removing a key never changes it. A null dictionary
        /// yields null parameters, and showDetailsNotification then has no effect.
        /// </summary>
        public void ShowMarketplace(IDictionary<string, object> navigationContextParameters = null, bool showDetailsNotification = false)
        {
            Dictionary<string, object> navigationParameters = null;
            if (navigationContextParameters != null)
            {
                navigationParameters = new Dictionary<string, object>(navigationContextParameters);
                // Example: {"PromotedOfferIdParameter": id, "BundleIdParameter": b} with
                // showDetailsNotification false navigates with only {"BundleIdParameter": b}.
                if (!showDetailsNotification)
                {
                    navigationParameters.Remove("PromotedOfferIdParameter");
                }
            }
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<MarketplacePage>(EmptyPurchaseScenario.Instance, navigationContextParameters: navigationParameters);
        }

        /// <summary>
        /// Goes through the general overload with showDetailsNotification left false; the
        /// single-key dictionary has no promoted-offer key to strip anyway.
        /// </summary>
        public void ShowMarketplace(ProductCategory category)
        {
            Dictionary<string, object> navigationContextParameters = new Dictionary<string, object> { { "ProductCategoryParameter", category } };
            ShowMarketplace(navigationContextParameters);
        }

        public void ShowMarketplace(string bundleContentId)
        {
            Dictionary<string, object> navigationContextParameters = new Dictionary<string, object> { { "BundleIdParameter", bundleContentId } };
            ShowMarketplace(navigationContextParameters);
        }

        /// <summary>
        /// Opens the offer details page directly, with no promoted-offer filtering and an empty
        /// purchase scenario.
        /// </summary>
        public void ShowMarketplaceOfferItem(ProductOfferDetailsParameters offerDetailsParameters)
        {
            Dictionary<string, object> navigationParameters = new Dictionary<string, object> { { "ProductOfferDetailsParameter", offerDetailsParameters } };
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<MarketplaceProductOfferDetailsPage>(EmptyPurchaseScenario.Instance, navigationContextParameters: navigationParameters);
        }

        /// <summary>
        /// Uses the plain ShowInMainWindow call, so no purchase scenario is attached to this page.
        /// </summary>
        public void ShowMarketplaceBundleNotFound(string contentId)
        {
            Dictionary<string, object> navigationParameters = new Dictionary<string, object> { { "ContentIdParameter", contentId } };
            _navigationInMainWindow.Value.ShowInMainWindow<MarketplaceBundleNotFoundPage>(navigationParameters);
        }

        public void ShowNewsItem(GenericNewsItem news, PurchaseScenario purchaseScenario, bool autoOpen = false)
        {
            ViewLauncherTrace.Tracer.TraceInformation($"Show news {news.ContentUri}");
            // Warm-up of the article page's main-window region is requested before navigating to
            // it.
            _viewWarmupLogic.Value.WarmupViewInMainWindowRegion<NewsArticlePage>();
            Dictionary<string, object> navigationParameters = new Dictionary<string, object>
            {
                { "newsItem", news },
                { "autoOpen", autoOpen }
            };
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<NewsArticlePage>(purchaseScenario, navigationContextParameters: navigationParameters);
        }

        public void ShowNewsItemWithSpinnerOnWarmup(GenericNewsItem news, PurchaseScenario scenario)
        {
            ViewLauncherTrace.Tracer.TraceInformation($"Show news {news.ContentUri} with spinner on warmup");
            // Navigates to the spinner page instead of the article and passes only the news item,
            // without the autoOpen flag.
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<BrowserWarmupSpinnerPage>(scenario, navigationContextParameters: new Dictionary<string, object> { { "newsItem", news } });
        }

        public void ShowNewsList(PurchaseScenario scenario)
        {
            ViewLauncherTrace.Tracer.TraceInformation("Show news list in BigBang");
            Dictionary<string, object> navigationParameters = new Dictionary<string, object> { { "Page", "NewsListPageViewModel" } };
            // When the notification center is already the active view, its region is also asked to
            // navigate again directly, so the parameters reach the view that is already showing.
            if (_regionManager.Value.FindActiveViewInRegion("InnerMainWindowRegion") is global::NorveVia.Kis.UI.NotificationCenter.View.NotificationCenter)
            {
                Executers.InUiAsync(delegate
                {
                    // Context holds the parameters only for the RequestNavigate call and is reset
                    // to null right after it, so later navigations in the region do not see them.
                    // This block is queued to the UI thread and may run after the
                    // ShowPurchaseViewInMainWindow call below.
                    IRegion region = _regionManager.Value.Regions["InnerMainWindowRegion"];
                    region.Context = navigationParameters;
                    region.NavigationService.RequestNavigate(new Uri(typeof(global::NorveVia.Kis.UI.NotificationCenter.View.NotificationCenter).FullName, UriKind.Relative));
                    region.Context = null;
                });
            }
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<global::NorveVia.Kis.UI.NotificationCenter.View.NotificationCenter>(scenario, navigationContextParameters: navigationParameters);
        }

        public void ShowNewsNotLoadedErrorPage(WebConnection abortReason, GenericNewsItem newsItem)
        {
            Dictionary<string, object> navigationParameters = new Dictionary<string, object>
            {
                { "abortReason", abortReason },
                { "newsItem", newsItem }
            };
            // The callback drops NewsArticlePage from the InnerMainWindowRegion history, so the
            // article that failed to load is not kept as a back-navigation entry.
            _navigationInMainWindow.Value.ShowInMainWindow<NewsArticleErrorPage>(navigationParameters, delegate
            {
                _regionManager.Value.RemoveFromHistory<NewsArticlePage>("InnerMainWindowRegion");
            });
        }

        public void ShowMidTermUpgradeNotification(MidTermUpgrade notification, IContent contentHolder)
        {
            // A mid-term notification must carry message box settings of type MessageBoxSettings.
            // Both checks run on the caller's thread before anything is queued, so a notification
            // without them fails there.
            Guard.Assert(notification.TryGetMessageBoxSettingsCopy(out var anyStruct), "MessageBox must be presented", "notification.TryGetMessageBoxSettingsCopy(out var anyStruct)");
            MessageBoxSettings messageBoxSettings = Guard.EnsureIsInstanceOfType<MessageBoxSettings>(anyStruct, null, "anyStruct");
            ViewLauncherTrace.Tracer.TraceInformation($"Show IPM MidTerm: {messageBoxSettings.ContentUri}, ContentHolder = {contentHolder.ToTraceString()}");
            Executers.InUiAsync(delegate
            {
                // If no mid-term window is visible, the factory creates one. Otherwise the
                // existing window is reused: its view model receives the new notification and
                // holder through UpdateContent, or a fresh view model replaces a DataContext of an
                // unexpected type.
                Window window = _windowLauncher.Value.CreateOrUpdateVisibleWindow<MidTermUpgradeWindow>(() => CreateMidTermUpgradeWindow(notification, contentHolder), delegate (Window w)
                {
                    w.DataContext.As<MidTermUpgradeWindowViewModel>().Do(delegate (MidTermUpgradeWindowViewModel vm)
                    {
                        vm.UpdateContent(notification, contentHolder);
                    }).Otherwise(delegate
                    {
                        ViewLauncherTrace.Tracer.TraceError($"Could not update MidTermUpgrade content, vm is {w.DataContext}");
                        w.DataContext = CreateMidTermUpgradeWindowViewModel(notification, contentHolder);
                    });
                });
                // Warm-up and display run for both a new and a reused window, so an update also
                // raises the navigation event and re-applies the display settings.
                _viewWarmupLogic.Value.WarmupWindowBeforeShow(window, delegate
                {
                    _viewNavigationEvents.Value.NotifyNavigatedToView(window, ElementNavigationType.Direct);
                    ShowIpmWindowWithDisplaySettings(window, messageBoxSettings.WindowDisplaySettings);
                });
            });
        }

        public void ShowWrongAliasPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<WrongAliasPage>();
        }

        private void ShowIpmWindowWithDisplaySettings(Window window, WindowDisplaySettings settings)
        {
            // The screen state is read once per call, and every show path below decides from that
            // single value.
            var state = _screenStateDetector.Value.GetScreenState();
            // Shared by the null-settings path and by the ShowDefault and
            // ShowInFrontOfActiveWindow cases. Any state other than Presentation or FullScreen
            // brings the window in front of the active window.
            void ShowWindowWithDisplaySettings()
            {
                ViewLauncherTrace.Tracer.TraceInformation($"Showing window in front of active window, screen state is {state}");
                // Anything other than Presentation or FullScreen (a game) counts as non-fullscreen. In those two
                // states the window goes behind the fullscreen window's handle, so it does not
                // cover the game or presentation.
                if (state != ScreenState.Presentation && state != ScreenState.FullScreen)
                {
                    window.ShowInFrontOfActiveWindow();
                }
                else
                {
                    window.ShowBehindFullscreenWindow(_screenStateDetector.Value.GetFullScreenWindowHwnd());
                }
            }
            // Missing display settings are treated exactly like ShowDefault.
            if (settings == null)
            {
                ShowWindowWithDisplaySettings();
                return;
            }
            switch (settings.ShowMode)
            {
                // In FullScreen state ShowBehind sends the window to the bottom of the z-order. In
                // Presentation state it still uses the active-window variant.
                case WindowShowMode.ShowBehindActiveWindow:
                    if (state == ScreenState.FullScreen)
                    {
                        window.ShowWindowInBottom();
                    }
                    else
                    {
                        window.ShowBehindActiveWindow();
                    }
                    break;
                case WindowShowMode.ShowDefault:
                case WindowShowMode.ShowInFrontOfActiveWindow:
                    ShowWindowWithDisplaySettings();
                    break;
                // An unknown ShowMode throws inside the warm-up callback on the UI thread, after
                // the window has already been registered as visible.
                default:
                    throw new UnexpectedValueException(settings.ShowMode);
            }
        }

        /// <summary>
        /// Used only as the creation factory for CreateOrUpdateVisibleWindow; a reused window keeps
        /// its own instance.
        /// </summary>
        private MidTermUpgradeWindow CreateMidTermUpgradeWindow(MidTermUpgrade notification, IContent contentHolder)
        {
            return new MidTermUpgradeWindow
            {
                DataContext = CreateMidTermUpgradeWindowViewModel(notification, contentHolder)
            };
        }

        /// <summary>
        /// Shared by window creation and by the update fallback, so both build the view model with
        /// the same notification and holder overrides.
        /// </summary>
        private MidTermUpgradeWindowViewModel CreateMidTermUpgradeWindowViewModel(MidTermUpgrade notification, IContent contentHolder)
        {
            return _container.Resolve<MidTermUpgradeWindowViewModel>(new DependencyOverride<MidTermUpgrade>(notification), new DependencyOverride<IContent>(contentHolder));
        }
    }
}
