/*
 * Decides whether the local user interface should be hidden and closes windows when it becomes
 * hidden. The constructor sets the starting value: hidden at once in no-GUI mode; otherwise hidden
 * if the simplified-mode controller reports simplified mode or the local interface is disabled in
 * application settings. Outside no-GUI mode it subscribes to settings changes, and each change
 * recomputes the flag from the settings alone. When the result is hidden, it closes the main
 * window and then the secondary windows.
 */
namespace NorveVia.Kes.UI.Services
{
    using System;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Settings;

    public class InterfaceDisplayModeService
    {
        /// <summary>
        /// Backing store for IsHideUserInterface, despite its name. It holds the combined hide
        /// decision, not only the simplified-mode state.
        /// </summary>
        private bool _isSimplifiedMode;

        private readonly ISimplifiedModeController _controller;

        private readonly NavigationInMainWindow _mainWindowController;
        private readonly VisibleViewsController _viewController;

        private readonly ICompatibilityLayerSettings<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettings;

        /// <summary>
        /// Public and mutable, and passed as is to CloseAllSecondaryWindows, so changes to this
        /// array affect which types that call receives.
        /// </summary>
        public Type[] AllowedWindows =
        {
            typeof(Kis.UI.Alerts.View.AlertWindow),
            typeof(Platform.UI.Ksn.View.FileAdvisor.FileAdvisorWindow),
            typeof(Support.View.KesSupportWindow),
            typeof(NorveVia.UI.Platform.Views.Proxy.View.ProxyAuthorizationView),
            typeof(Platform.UI.Scan.View.ScanTaskDialog),
        };

        public InterfaceDisplayModeService(ISimplifiedModeController controller, 
            IPlatformSettingsManager settingsManager,
            NavigationInMainWindow mainWindowController,
            VisibleViewsController viewController,
            ProductEnvironment productEnvironment)
        {
            Guard.ArgumentIsNotNull(controller, nameof(controller));
            Guard.ArgumentIsNotNull(viewController, nameof(viewController));
            Guard.ArgumentIsNotNull(mainWindowController, nameof(mainWindowController));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));

            _controller = controller;
            _mainWindowController = mainWindowController;
            _viewController = viewController;

            _applicationSettings = settingsManager.ApplicationSettings;

            // In no-GUI mode the Changed handler is never attached, so the flag stays true for the
            // life of this instance.
            if (productEnvironment.IsNoGui)
            {
                NavigationTrace.Tracer.TraceInformation("No gui mode is on");
                IsHideUserInterface = true;
            }
            else
            {
                _applicationSettings.Changed += OnApplicationSettingsChanged;
                bool isSimplifiedModeEnabled = false;
                // The starting simplified state comes from the controller, while later
                // recalculations read UseSimplifiedInterface from settings instead.
                controller.GetCurrentState(ref isSimplifiedModeEnabled);
                IsHideUserInterface = isSimplifiedModeEnabled || !_applicationSettings.GetSettings().UserInteraction.EnableLocalInterface.Value;
            }
        }

        public bool IsHideUserInterface
        {
            get
            {
                // Every read is traced, so frequent polling of this property adds one log line per
                // call.
                NavigationTrace.Tracer.TraceInformation($"Is hide user interface: {_isSimplifiedMode}");

                return _isSimplifiedMode;
            }

            private set => _isSimplifiedMode = value;
        }

        /// <summary>
        /// Reads the settings twice, then hides if either condition holds. For example,
        /// EnableLocalInterface true with UseSimplifiedInterface false gives false and leaves
        /// windows alone. Setting either the simplified flag or the disable flag gives true and
        /// closes windows.
        /// </summary>
        private void OnApplicationSettingsChanged(object sender, EventArgs e)
        {
            bool isLocalInterfaceEnabled = _applicationSettings.GetSettings().UserInteraction.EnableLocalInterface.Value;
            bool isSimplifiedMode = _applicationSettings.GetSettings().UserInteraction.UseSimplifiedInterface.Value;

            NavigationTrace.Tracer.TraceInformation($"Application settings changed - recalculate display mode. " +
                                                     $"IsLocalInterfaceEnabled = {isLocalInterfaceEnabled} " +
                                                     $"IsSimplifiedMode = {isSimplifiedMode}");

            IsHideUserInterface = isSimplifiedMode || !isLocalInterfaceEnabled;

            // Windows are only closed here. Switching back to visible does not reopen anything.
            if (IsHideUserInterface)
            {
                CloseWindowsOnHideUserInterface();
            }
        }

        private void CloseWindowsOnHideUserInterface()
        {
            NavigationTrace.Tracer.TraceInformation("Close all secondary windows on switching to hide user interface");

            _mainWindowController.CloseMainWindow();
            _viewController.CloseAllSecondaryWindows(AllowedWindows);
        }
    }
}
