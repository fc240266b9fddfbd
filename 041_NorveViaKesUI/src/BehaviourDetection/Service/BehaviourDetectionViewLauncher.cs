/*
 * Opens behaviour detection UI. The two settings pages go through main-window navigation. The two
 * exclusion windows are shown by a window launcher that tracks the top view and gets the main
 * window's inner region as its anchor. Each exclusion window's view model is resolved from the
 * container with the caller's configurable settings injected as a dependency override, so the
 * window edits that specific settings value. Both navigation helpers are lazy, so neither is
 * created until a show method needs it.
 */
using System;
using System.Linq;
using NorveVia.Kes.UI.Settings.View.Protection.Anticryptor;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using Prism.Regions;
using NorveVia.Kes.UI.Settings.View.Protection.BehaviourDetection;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kes.UI.BehaviourDetection.Service
{
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;

    public sealed class BehaviourDetectionViewLauncher
    {
        /// <summary>
        /// Lazy, so the launcher is resolved only when an exclusion window is first shown.
        /// </summary>
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly IRegionManager _regionManager;
        private readonly IUnityContainer _container;

        private IRegion _mainWindowRegion;

        public BehaviourDetectionViewLauncher(
            Lazy<WindowLauncher> windowLauncher,
            Lazy<NavigationInMainWindow> navigationInMainWindow,
            IRegionManager regionManager,
            IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(windowLauncher, "windowLauncher");
            Guard.ArgumentIsNotNull(navigationInMainWindow, "navigationInMainWindow");
            Guard.ArgumentIsNotNull(regionManager, "regionManager");
            Guard.ArgumentIsNotNull(container, "container");

            _windowLauncher = windowLauncher;
            _navigationInMainWindow = navigationInMainWindow;
            _regionManager = regionManager;
            _container = container;
        }

        /// <summary>
        /// Shows behaviour detection settings page.
        /// </summary>
        public void ShowBehaviourDetectionSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<BehaviourDetectionSettingsPage>();
        }

        /// <summary>
        /// Shows anticryptor settings page.
        /// </summary>
        public void ShowAnticryptorSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<AnticryptorSettingsPage>();
        }

        /// <summary>
        /// Shows exclusion for automatic response window.
        /// </summary>
        public void ShowExclusionComputersWindow(IConfigurableValue<Settings> settings)
        {
            Guard.ArgumentIsNotNull(settings, "settings");

            // The view model is passed as a factory, so nothing is resolved here; the launcher
            // decides when to call it.
            _windowLauncher.Value.ShowWindowWithTrackTopView<ExclusionComputersWindow, ExclusionComputersViewModel>(
                MainWindowRegion,
                () => MakeViewModel<ExclusionComputersViewModel>(settings));
        }

        /// <summary>
        /// Shows general exclusions window.
        /// </summary>
        public void ShowMaskedExclusionsWindow(IConfigurableValue<Settings> settings)
        {
            Guard.ArgumentIsNotNull(settings, "settings");

            _windowLauncher.Value.ShowWindowWithTrackTopView<MaskedExclusionsWindow, MaskedExclusionsViewModel>(
                MainWindowRegion,
                () => MakeViewModel<MaskedExclusionsViewModel>(settings));
        }

        /// <summary>
        /// Resolves TViewModel with the given settings overriding any registered
        /// IConfigurableValue&lt;Settings&gt;, so the view model receives the caller's instance.
        /// </summary>
        private TViewModel MakeViewModel<TViewModel>(IConfigurableValue<Settings> settings) =>
            _container.Resolve<TViewModel>(new DependencyOverride<IConfigurableValue<Settings>>(settings));

        /// <summary>
        /// Looks up the region named InnerMainWindowRegion and caches it. If no such region exists
        /// yet, the null result is not cached, so the next access searches again.
        /// </summary>
        private IRegion MainWindowRegion => _mainWindowRegion ?? (_mainWindowRegion = _regionManager.Regions.FirstOrDefault(r => r.Name == "InnerMainWindowRegion"));
    }
}
