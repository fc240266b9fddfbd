/*
 * Code-behind for the main application window, a region-hosting window whose root view is
 * DashboardView. The constructor stores its services, starts window-state watching, sets the icon
 * and subscribes to element-state, VPN provider mode, license and GUI-restart events. Each
 * visibility change is marshalled to the UI thread, where the matching property change is raised
 * for bindings; recomputing navigation panel visibility also collapses the extended menu. A GUI
 * restart request only sets a flag, which is acted on later when the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Visuals;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.MainWindow.View
{
    public partial class MainWindowView : WindowWithRegion
    {
        /// <summary>
        /// Defaults to false and is forced back to false every time navigation panel visibility is
        /// recomputed.
        /// </summary>
        public static readonly DependencyProperty ShowExtendedMenuProperty = DependencyProperty.Register(nameof(ShowExtendedMenu), typeof(bool), typeof(MainWindowView), new PropertyMetadata(false));

        /// <summary>
        /// Attached bool, default false; both static setters below write this same property.
        /// </summary>
        public static readonly DependencyProperty OverlapsWindowHeaderProperty =
            DependencyProperty.RegisterAttached(
                "OverlapsWindowHeader", typeof(bool), typeof(MainWindowView), new PropertyMetadata(false));

        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.MainWindow);

        /// <summary>
        /// Set only by the restart event and read only in OnClosing.
        /// </summary>
        private bool _guiRestartRequested;
        private readonly MainWindowElementsStateService _mainWindowElementsStateService;
        private readonly GuiRestartControlEventsSubscription _guiRestartControlEvents;
        private readonly Func<IProductController> _productController;
        private readonly IProcessEventPublisher _processEventPublisher;
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;

        /// <summary>
        /// The base class is given the "MainWindow" name and DashboardView as its root view type.
        /// </summary>
        public MainWindowView(
            NavigationControllers controllers,
            Regions regions,
            VisibleWindows visibleWindows,
            ViewNavigationEvents viewNavigationEvents,
            MainWindowElementsStateService mainWindowElementsStateService,
            WindowStateToViewActivationStateBinder windowStateBinder,
            GuiRestartControlEventsSubscription guiRestartControlEvents,
            Func<IProductController> productController,
            IProcessEventPublisher processEventPublisher,
            VpnProviderModeFacade vpnProviderModeFacade,
            LicenseStateService licenseStateService)
            : base("MainWindow", typeof(DashboardView), controllers, regions, viewNavigationEvents)
        {
            Guard.ArgumentIsNotNull(visibleWindows, nameof(visibleWindows));
            Guard.ArgumentIsNotNull(mainWindowElementsStateService, nameof(mainWindowElementsStateService));
            Guard.ArgumentIsNotNull(windowStateBinder, nameof(windowStateBinder));
            Guard.ArgumentIsNotNull(productController, nameof(productController));
            Guard.ArgumentIsNotNull(processEventPublisher, nameof(processEventPublisher));
            Guard.ArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));
            Guard.ArgumentIsNotNull(licenseStateService, nameof(licenseStateService));

            _mainWindowElementsStateService = mainWindowElementsStateService;
            _guiRestartControlEvents = guiRestartControlEvents;
            _productController = productController;
            _processEventPublisher = processEventPublisher;
            _vpnProviderModeFacade = vpnProviderModeFacade;

            // Must run before the WindowHeader element is used below, since that element is
            // created by InitializeComponent.
            InitializeComponent();

            windowStateBinder.StartWatchingWindowState(this);
            WindowIconManager.SetWindowIcon(this);

            // Registration with the visible-window list waits for Loaded, so it happens only once
            // the window has actually been loaded.
            Loaded += (o, e) =>
            {
                Trace.TraceInformation("Main window loaded");
                visibleWindows.RegisterWindow(this, typeof(MainWindowView), VisibleWindowType.Main);
            };

            // Pressing the left mouse button on the header drags the whole window.
            WindowHeader.MouseLeftButtonDown += (o, e) => DragMove();

            _mainWindowElementsStateService.StateChanged += MainWindowElementsStateChanged;
            _guiRestartControlEvents.OnRestartGuiSafelyRequestEvent += OnRestartGuiRequested;
            // A VPN provider mode change and a license change both recompute navigation panel
            // visibility the same way.
            _vpnProviderModeFacade.VpnProviderModeChanged += UpdateNavigationPanelVisibility;
            licenseStateService.LicenseInfoChanged += (_, __) => UpdateNavigationPanelVisibility();
        }

        protected override bool ShouldHideOnClose => true;

        /// <summary>
        /// Both conditions must hold, so a blocked GUI hides the panel whatever the state service
        /// reports.
        /// </summary>
        public bool IsNavigationPanelVisible => !_vpnProviderModeFacade.IsGuiBlocked
                                                && _mainWindowElementsStateService.IsNavigationPanelVisible;

        public bool IsHeaderPanelVisible => _mainWindowElementsStateService.IsHeaderPanelVisible;

        public bool ShowExtendedMenu
        {
            get => (bool)GetValue(ShowExtendedMenuProperty);
            set => SetValue(ShowExtendedMenuProperty, value);
        }

        public static bool GetOverlapsWindowHeader(DependencyObject obj)
        {
            return (bool)obj.GetValue(OverlapsWindowHeaderProperty);
        }

        public static void SetOverlapWindowHeader(DependencyObject obj, bool value)
        {
            obj.SetValue(OverlapsWindowHeaderProperty, value);
        }

        public static void SetOverlapsWindowHeader(DependencyObject obj, bool value)
        {
            obj.SetValue(OverlapsWindowHeaderProperty, value);
        }

        /// <summary>
        /// Navigates the region to DashboardView and publishes the main-window-shown event only
        /// after that navigation has returned.
        /// </summary>
        protected override RegionView NavigateToRootView(Region region)
        {
            Trace.TraceInformation("Navigate to root view");
            var view = region.Navigate<DashboardView>();
            _processEventPublisher.PublishMainWindowShown();
            return view;
        }

        /// <summary>
        /// The base handling runs first; if a restart was requested, the product controller is
        /// resolved through the factory only at this point and asked to restart the GUI with an
        /// empty argument list.
        /// </summary>
        protected override void OnClosing(object sender, CancelEventArgs args)
        {
            base.OnClosing(sender, args);

            if (_guiRestartRequested)
            {
                _productController().RestartGui(new List<string>());
            }
        }

        /// <summary>
        /// Header visibility is raised synchronously on the UI thread, while navigation panel
        /// visibility is posted asynchronously through UpdateNavigationPanelVisibility.
        /// </summary>
        private void MainWindowElementsStateChanged(object sender, EventArgs eventArgs)
        {
            UpdateNavigationPanelVisibility();
            Executers.InUiSync(() =>
            {
                RaisePropertyChanged(nameof(IsHeaderPanelVisible));
            });
        }

        /// <summary>
        /// Posts to the UI thread because it can be triggered from service events, and the
        /// dependency property and change notification must be touched there.
        /// </summary>
        private void UpdateNavigationPanelVisibility()
        {
            Executers.InUiAsync(() =>
            {
                ShowExtendedMenu = false;
                RaisePropertyChanged(nameof(IsNavigationPanelVisible));
            });
        }

        /// <summary>
        /// Records the request only; the restart itself is deferred until the window is closing.
        /// </summary>
        private void OnRestartGuiRequested(bool forceReboot)
        {
            Trace.TraceInformation("GUI restart requested");
            _guiRestartRequested = true;
        }
    }
}
