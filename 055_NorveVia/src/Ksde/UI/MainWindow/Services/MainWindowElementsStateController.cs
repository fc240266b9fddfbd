/*
 * Keeps the main window's navigation panel, activation button and header panel visibility in step
 * with the view that becomes active in the region named "MainWindow". On each active-view change
 * there, it checks the new view or its viewmodel for each of three state-aware interfaces in turn.
 * Where an interface is found, its flag is copied into the shared MainWindowElementsStateService.
 * Where it is missing, that element is reset to its default. Changes in other regions, and changes
 * with no new view, leave the state untouched.
 */
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation;
using System;

namespace NorveVia.Ksde.UI.MainWindow.Services
{
    public sealed class MainWindowElementsStateController
    {
        /// <summary>
        /// Built from the injected factory on first access, so constructing this controller does
        /// not build the state service; every later access reuses the same instance.
        /// </summary>
        private readonly Lazy<MainWindowElementsStateService> _mainWindowElementsStateService;

        /// <summary>
        /// Both arguments are checked for null. The subscription is made here, so views activated
        /// before this controller exists are not seen.
        /// </summary>
        public MainWindowElementsStateController(Regions regions, Func<MainWindowElementsStateService> mainWindowElementsStateService)
        {
            Guard.ArgumentIsNotNull(regions, null, nameof(regions));
            Guard.ArgumentIsNotNull(mainWindowElementsStateService, null, nameof(mainWindowElementsStateService));

            _mainWindowElementsStateService = new Lazy<MainWindowElementsStateService>(mainWindowElementsStateService);
            regions.ActiveViewChanged += OnRegionActiveViewsChanged;
        }

        private void OnRegionActiveViewsChanged(object sender, ViewChangedEventArgs args)
        {
            // A view change in any other region returns early and keeps the current visibility.
            if (args.RegionName != "MainWindow")
            {
                return;
            }

            // A null new view skips all three updates, so the previous visibility stays in place.
            if (args.NewView != null)
            {
                // The three checks are independent. A view that implements only the header
                // interface sets the header flag, while the navigation panel and activation button
                // are reset to their default of visible.
                FrameworkElementActionExecutor.DoActionWithElementOrContext<IMainWindowNavigationPanelStateAware>(
                    args.NewView.View,
                    navigationPanelStateAware =>
                    {
                        NavigationTrace.Tracer.TraceInformation($"{args.NewView.View} or its viewmodel implement {nameof(IMainWindowNavigationPanelStateAware)}." +
                                                                $" Change MainWindow navigation panel visibility to '{navigationPanelStateAware.IsNavigationPanelVisible}'");
                        _mainWindowElementsStateService.Value.IsNavigationPanelVisible = navigationPanelStateAware.IsNavigationPanelVisible;
                    },
                    () =>
                    {
                        NavigationTrace.Tracer.TraceInformation($"{args.NewView.View} and its viewmodel don't implement {nameof(IMainWindowNavigationPanelStateAware)}." +
                                                                " Reset MainWindow navigation panel visibility to default");
                        _mainWindowElementsStateService.Value.ResetNavigationPanelStateToDefault();
                    });

                // Each assignment or reset raises StateChanged on the service, so one view change
                // raises it three times.
                FrameworkElementActionExecutor.DoActionWithElementOrContext<IMainWindowActivationButtonStateAware>(
                    args.NewView.View,
                    activationButtonStateAware =>
                    {
                        NavigationTrace.Tracer.TraceInformation($"{args.NewView.View} or its viewmodel implement {nameof(IMainWindowActivationButtonStateAware)}." +
                                                                $" Change MainWindow activation button visibility to '{activationButtonStateAware.IsActivationButtonVisible}'");
                        _mainWindowElementsStateService.Value.IsActivationButtonVisible = activationButtonStateAware.IsActivationButtonVisible;
                    },
                    () =>
                    {
                        NavigationTrace.Tracer.TraceInformation($"{args.NewView.View} and its viewmodel don't implement {nameof(IMainWindowActivationButtonStateAware)}." +
                                                                " Reset MainWindow activation button visibility to default");
                        _mainWindowElementsStateService.Value.ResetActivationButtonStateToDefault();
                    });

                // The header panel comes last. The order affects only the sequence of
                // notifications and trace lines, not the final state.
                FrameworkElementActionExecutor.DoActionWithElementOrContext<IMainWindowHeaderPanelStateAware>(
                    args.NewView.View,
                    headerPanelStateAware =>
                    {
                        NavigationTrace.Tracer.TraceInformation($"{args.NewView.View} or its viewmodel implement {nameof(IMainWindowHeaderPanelStateAware)}." +
                                                                $" Change MainWindow header panel visibility to '{headerPanelStateAware.IsHeaderPanelVisible}'");
                        _mainWindowElementsStateService.Value.IsHeaderPanelVisible = headerPanelStateAware.IsHeaderPanelVisible;
                    },
                    () =>
                    {
                        NavigationTrace.Tracer.TraceInformation($"{args.NewView.View} and its viewmodel don't implement {nameof(IMainWindowHeaderPanelStateAware)}." +
                                                                " Reset MainWindow header panel visibility to default");
                        _mainWindowElementsStateService.Value.ResetHeaderPanelStateToDefault();
                    });
            }
        }
    }
}
