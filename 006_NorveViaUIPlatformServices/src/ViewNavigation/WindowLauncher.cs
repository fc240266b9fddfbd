/*
 * Opens WPF windows and dialogs resolved from a Unity container. A window already registered as
 * visible for the same view type and unique info is reused instead of creating a second one. The
 * public ShowWindow and ShowDialog overloads each build a window factory and pass it to one
 * private ShowWindow or ShowDialog. That method picks default options, lets the caller adjust
 * them, gets or creates the window, shows it and raises a navigated-to-view notification. Newly
 * created windows are registered in VisibleWindows, bound to the UI event controller and watched
 * for state changes unless they are preloaded. WindowsWithModalChilds records parent-to-dialog
 * pairs so that showing a parent again brings its open modal dialog forward.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    using System;
    using System.Windows;

    using JetBrains.Annotations;

    using Prism.Regions;

    using NorveVia.UI.Common.IoC;
    using NorveVia.UI.Common.Navigation;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Autotests;
    using NorveVia.UI.Core.Extensions;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Core.Services.Statistics;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services.Statistics;
    using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;

    public sealed class WindowLauncher
    {
        private readonly IRegionManager _regionManager;

        private readonly IUnityContainer _container;

        private readonly UIStatisticsHandler _uiStatisticsSender;

        private readonly PrismViewNavigationEvents _viewNavigationEvents;

        private readonly WindowStateToViewActivationStateBinder _windowStateToViewActivationStateBinder;
        /// <summary>
        /// These three services are resolved from the container on first use, not in the
        /// constructor, unlike the four fields above.
        /// </summary>
        private readonly Lazy<VisibleWindows> _visibleWindows;
        private readonly Lazy<WindowsWithModalChilds> _windowsWithModalChilds;
        private readonly Lazy<IUiEventController> _uiEventController;

        public WindowLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            _container = container;

            _regionManager = _container.Resolve<IRegionManager>();
            _uiStatisticsSender = _container.Resolve<UIStatisticsHandler>();
            _viewNavigationEvents = container.Resolve<PrismViewNavigationEvents>();
            _windowStateToViewActivationStateBinder = container.Resolve<WindowStateToViewActivationStateBinder>();

            _visibleWindows = new Lazy<VisibleWindows>(() => _container.Resolve<VisibleWindows>());
            _windowsWithModalChilds = new Lazy<WindowsWithModalChilds>(() => _container.Resolve<WindowsWithModalChilds>());
            _uiEventController = new Lazy<IUiEventController>(() => _container.Resolve<IUiEventController>());
        }

        /// <summary>
        /// The factory resolves TView with the given overrides. It is handed to
        /// GetOrCreateVisibleWindow, so it is meant for the case where no visible TView window with
        /// the same unique info exists.
        /// </summary>
        public void ShowWindow<[MeansImplicitUse] TView>(
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            [CanBeNull, InstantHandle] Action<Window> postShowAction = null,
            string uniqueWindowInfo = null,
            params ResolverOverride[] resolverOverrides)
            where TView : Window
        {
            var createWindow = new Func<Window>(() => _container.ResolveViewAsWindow<TView>(overrides: resolverOverrides));
            ShowWindow<TView>(createWindow, null, customizeOptions, postShowAction, uniqueWindowInfo);
        }

        /// <summary>
        /// Before the window is looked up or created, the named region's Context is set from
        /// regionContextParameters.
        /// </summary>
        public void ShowWindow<[MeansImplicitUse] TView>(
            RegionContextParameters regionContextParameters,
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            [CanBeNull, InstantHandle] Action<Window> postShowAction = null,
            string uniqueWindowInfo = null,
            params ResolverOverride[] resolverOverrides)
            where TView : Window
        {
            var createWindow = new Func<Window>(() => _container.ResolveViewAsWindow<TView>(overrides: resolverOverrides));
            ShowWindow<TView>(createWindow, regionContextParameters, customizeOptions, postShowAction, uniqueWindowInfo);
        }

        public void ShowWindow<[MeansImplicitUse] TView>(
            [NotNull, InstantHandle] Func<Window> createWindow,
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            [CanBeNull, InstantHandle] Action<Window> postShowAction = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            ShowWindow<TView>(createWindow, null, customizeOptions, postShowAction, uniqueWindowInfo);
        }

        /// <summary>
        /// Both the view and its view model come from the container, and the view model becomes the
        /// window's DataContext.
        /// </summary>
        public void ShowWindow<[MeansImplicitUse] TView, [MeansImplicitUse] TViewModel>(
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            [CanBeNull, InstantHandle] Action<Window> postShowAction = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            var createWindow = new Func<Window>(ResolveWindowFromContainer<TView, TViewModel>);
            ShowWindow<TView>(createWindow, null, customizeOptions, postShowAction, uniqueWindowInfo);
        }

        /// <summary>
        /// createViewModel is called inside the window factory, so a reused visible window keeps
        /// the DataContext it already has.
        /// </summary>
        public void ShowWindow<[MeansImplicitUse] TView, [MeansImplicitUse] TViewModel>(
            [NotNull, InstantHandle] Func<TViewModel> createViewModel,
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            [CanBeNull, InstantHandle] Action<Window> postShowAction = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            Guard.ArgumentIsNotNull(createViewModel);
            var createWindow = new Func<Window>(() =>
            {
                var view = _container.Resolve<TView>();
                view.DataContext = createViewModel();
                return view;
            });
            ShowWindow<TView>(createWindow, null, customizeOptions, postShowAction, uniqueWindowInfo);
        }

        /// <summary>
        /// All public ShowWindow overloads end here. The work runs on the UI thread in this order:
        /// options, region context, window, show, modal child to front, postShowAction,
        /// notification.
        /// </summary>
        private void ShowWindow<[MeansImplicitUse] TView>(
            [NotNull, InstantHandle] Func<Window> createWindow,
            RegionContextParameters regionContextParameters = null,
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            [CanBeNull, InstantHandle] Action<Window> postShowAction = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            Guard.ArgumentIsNotNull(createWindow);

            // The work is queued with InUiAsync rather than run inline, so the caller returns
            // before the window is shown and gets no window back. postShowAction is where it can
            // reach the window.
            Executers.InUiAsync(() =>
            {
                // The caller's customizeOptions works on a fresh default options object made on
                // each call, so changes do not carry over to later windows.
                var options = WindowPresentationOptions.DefaultOptionsForWindow();
                customizeOptions?.Invoke(options);

                // The region context is set before the window is obtained, so it is already in
                // place when a newly created window is built.
                SetRegionContextParameters(_regionManager, regionContextParameters);

                var window = GetOrCreateVisibleWindow<TView>(createWindow, uniqueWindowInfo);
                window.ShowWithOptions(options);

                // When the window being shown already has a modal dialog open through
                // ShowDialogModalForParent, that dialog is brought to the foreground.
                _windowsWithModalChilds.Value.BringToFrontModalChild(window);

                postShowAction?.Invoke(window);
                // The notification comes last, after postShowAction has run on the shown window.
                _viewNavigationEvents.NotifyNavigatedToView(window, ElementNavigationType.Unknown);
            });
        }

        private static void SetRegionContextParameters(IRegionManager regionManager, RegionContextParameters regionContextParameters)
        {
            // Null means the caller gave no region context, and nothing is changed.
            if (regionContextParameters == null)
                return;
            // The named region must already be in the region manager; its Context is replaced with
            // the given parameters.
            regionManager.Regions[regionContextParameters.RegionName].Context = regionContextParameters.ContextParameters;
        }

        /// <summary>
        /// Marked obsolete so that direct calls give a build warning. Otherwise it works like the
        /// factory overload below, except the view model is resolved from the container.
        /// </summary>
        [Obsolete("Используется только из DI")]
        public bool ShowDialog<[MeansImplicitUse] TView, [MeansImplicitUse] TViewModel>(
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            var createWindow = new Func<Window>(ResolveWindowFromContainer<TView, TViewModel>);
            return ShowDialog<TView>(createWindow, customizeOptions, uniqueWindowInfo);
        }

        /// <summary>
        /// viewModelFactory runs only when a new window is created; a reused window keeps its
        /// DataContext.
        /// </summary>
        public bool ShowDialog<[MeansImplicitUse] TView, [MeansImplicitUse] TViewModel>(
            [NotNull, InstantHandle] Func<TViewModel> viewModelFactory,
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            Guard.ArgumentIsNotNull(viewModelFactory);

            var createWindow = new Func<Window>(() =>
            {
                var view = _container.Resolve<TView>();
                view.DataContext = viewModelFactory();
                return view;
            });

            return ShowDialog<TView>(createWindow, customizeOptions, uniqueWindowInfo);
        }

        /// <summary>
        /// Unlike the matching ShowWindow overload, no resolver overrides can be passed here.
        /// </summary>
        public bool ShowDialog<[MeansImplicitUse] TView>(
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            var createWindow = new Func<Window>(() => _container.ResolveViewAsWindow<TView>());
            return ShowDialog<TView>(createWindow, customizeOptions, uniqueWindowInfo);
        }

        /// <summary>
        /// Runs synchronously on the UI thread and returns the dialog's result. It uses dialog
        /// default options instead of the window defaults that ShowWindow uses.
        /// </summary>
        private bool ShowDialog<[MeansImplicitUse] TView>(
            [NotNull, InstantHandle] Func<Window> windowFactory,
            [CanBeNull, InstantHandle] Action<WindowPresentationOptions> customizeOptions = null,
            string uniqueWindowInfo = null)
            where TView : Window
        {
            return Executers.InUiSync(() =>
            {
                var options = WindowPresentationOptions.DefaultOptionsForDialog();
                customizeOptions?.Invoke(options);

                var window = GetOrCreateVisibleWindow<TView>(windowFactory, uniqueWindowInfo);
                // The notification is queued ahead of ShowWithOptions, and DialogResult is read as
                // soon as ShowWithOptions returns.
                Executers.InUiAsync(() => { _viewNavigationEvents.NotifyNavigatedToView(window, ElementNavigationType.Unknown); });

                window.ShowWithOptions(options);
                // Only an explicit true counts; a DialogResult of false or null (never set) both
                // give false.
                return window.DialogResult == true;
            });
        }

        /// <summary>
        /// Shows a dialog of type TWindow owned by parentWindow, replacing any visible TWindow, and
        /// lets the caller decide how it is shown through showDialog.
        /// </summary>
        public void ShowDialogModalForParent<TWindow>(
            [CanBeNull] Window parentWindow,
            [NotNull, InstantHandle] Func<TWindow> createDialog,
            [NotNull, InstantHandle] Action<TWindow> showDialog)
            where TWindow : Window
        {
            Guard.ArgumentIsNotNull(createDialog);
            Guard.ArgumentIsNotNull(showDialog);

            Executers.InUiSync(() =>
            {
                // A visible window of type TWindow, looked up without unique info, is unregistered
                // and closed before the new dialog is created.
                _visibleWindows.Value.FindWindow<TWindow>().Optional()
                    .Do(w =>
                    {
                        _visibleWindows.Value.UnregisterWindow(w.Id);
                        w.Window.Close();
                    });

                // createDialog is passed where a Func<Window> is expected, and the result is cast
                // back. The dialog is registered under TWindow with no unique info unless it is
                // preloaded.
                var dialog = (TWindow)CreateWindowAndRegisterAsVisible<TWindow>(createDialog);
                dialog.Owner = parentWindow;

                // The pair is recorded only when there is a parent, so a later ShowWindow of that
                // parent can bring this dialog to front.
                if (parentWindow != null)
                {
                    _windowsWithModalChilds.Value.Add(parentWindow, dialog);
                    ViewLauncherTrace.Tracer.TraceInformation(
                        $"Showing dialog that is modal for parent {parentWindow.GetType().FullName}");
                }

                Executers.InUiAsync(() => _viewNavigationEvents.NotifyNavigatedToView(dialog, ElementNavigationType.Unknown));

                // The finally block removes the pair even when showDialog throws, so the parent
                // does not stay mapped to a dialog that is no longer shown.
                try
                {
                    showDialog(dialog);
                }
                finally
                {
                    if (parentWindow != null)
                    {
                        _windowsWithModalChilds.Value.Remove(parentWindow);
                        ViewLauncherTrace.Tracer.TraceInformation(
                            $"Closing dialog that is modal for parent {parentWindow.GetType().FullName}");
                    }
                }
            });
        }

        /// <summary>
        /// Looks the window up in VisibleWindows by TView and unique info and returns it as an
        /// Option.
        /// </summary>
        public NorveVia.UI.Core.Option<Window> TryGetVisibleWindow<TView>(string uniqueWindowInfo = null)
            where TView : FrameworkElement
        {
            return _visibleWindows.Value.FindWindow<TView>(uniqueWindowInfo).Optional().Lift(w => w.Window);
        }

        /// <summary>
        /// For example, a second call with the same TView and unique info "A" returns the first
        /// window without running createWindow, while "B" creates and registers another window.
        /// </summary>
        public Window GetOrCreateVisibleWindow<TView>([NotNull, InstantHandle] Func<Window> createWindow, string uniqueWindowInfo = null)
            where TView : FrameworkElement
        {
            return TryGetVisibleWindow<TView>(uniqueWindowInfo).UnwrapOrCreate(() => CreateWindowAndRegisterAsVisible<TView>(createWindow, uniqueWindowInfo));
        }

        /// <summary>
        /// updateWindow runs only on a window that already exists; a newly created window is
        /// returned without it.
        /// </summary>
        public Window CreateOrUpdateVisibleWindow<TView>([NotNull, InstantHandle] Func<Window> createWindow,
            [NotNull, InstantHandle] Action<Window> updateWindow, string uniqueWindowInfo = null)
            where TView : FrameworkElement
        {
            return TryGetVisibleWindow<TView>(uniqueWindowInfo).Do(updateWindow)
                .UnwrapOrCreate(() => CreateWindowAndRegisterAsVisible<TView>(createWindow, uniqueWindowInfo));
        }

        public Window GetOrResolveVisibleWindow<TView, TViewModel>(string uniqueWindowInfo = null)
            where TView : Window
        {
            return GetOrCreateVisibleWindow<TView>(ResolveWindowFromContainer<TView, TViewModel>, uniqueWindowInfo);
        }

        /// <summary>
        /// The icon is set on every created window. Preloaded windows are not registered, bound or
        /// watched, so lookups through VisibleWindows do not return them.
        /// </summary>
        public Window CreateWindowAndRegisterAsVisible<TView>([NotNull, InstantHandle] Func<Window> createWindow, string uniqueWindowInfo = null)
            where TView : class
        {
            var window = createWindow.Invoke();
            window.SetWindowIcon();
            if (!window.IsPreloaded())
            {
                _visibleWindows.Value.RegisterWindow<TView>(window, VisibleWindowType.Window, uniqueWindowInfo);
                _uiEventController.Value.BindToWindow(window);
                _windowStateToViewActivationStateBinder.StartWatchingWindowState(window);
            }
            return window;
        }

        /// <summary>
        /// The view is resolved first, and then a view model from the container is assigned as its
        /// DataContext.
        /// </summary>
        private Window ResolveWindowFromContainer<TView, TViewModel>()
            where TView : Window
        {
            var view = _container.Resolve<TView>();
            view.DataContext = _container.Resolve<TViewModel>();
            return view;
        }
    }
}
