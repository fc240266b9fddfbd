/*
 * Opens File Anti-Virus settings pages in the main window. The plain settings page goes to the
 * navigation service by type alone. The scan scope and pause pages are built here: the view is
 * resolved from the Unity container, and its view model is resolved with the caller's settings
 * object injected as a dependency override. The pair is then handed to navigation along with a
 * parameter built from the deferred-changes view model. The navigation service is held lazily, so
 * it is first resolved by the first show call rather than at construction.
 */
using System.Collections.Generic;
using System.Windows;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;
using NorveVia.Platform.UI.Settings.View.Protection.FileAntivirus;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.Platform.UI.Settings.ViewModel.Performance;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Platform.UI.Settings.View.Protection.Performance;

namespace NorveVia.Kis.UI.FileAntiVirus.Services
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;

    public sealed class FileAntiVirusViewLauncher : IFileAntiVirusViewLauncher
    {
        #region Constructors
        public FileAntiVirusViewLauncher(System.Lazy<NavigationInMainWindow> navigationInMainWindow, IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow, nameof(navigationInMainWindow));
            Guard.ArgumentIsNotNull(container, nameof(container));

            _navigationInMainWindow = navigationInMainWindow;
            _container = container;
        }
        #endregion

        #region IFileAntiVirusViewLauncher
        public void ShowFileAntiVirusSettings() => _navigationInMainWindow.Value.ShowInMainWindow<FileAntivirusSettingsPage>();
        #endregion

        #region IFileAntiVirusViewLauncher
        /// <summary>
        /// Only settings is null-checked here; the deferred-changes view model goes straight into
        /// CreateNavigationParameter.
        /// </summary>
        public void ShowFileAntivirusScanScope(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel deferredChangesViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            ShowInMainWindow<FileAntivirusScanScopePage, FileAntivirusScanScopeViewModel>(ConfirmationSettingsControl.CreateNavigationParameter(deferredChangesViewModel), MakeResolverOverride(settings));
        }
        #endregion

        #region IFileAntiVirusViewLauncher
        public void ShowFileAntiVirusPauseSettings(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel deferredChangesViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            ShowInMainWindow<FileAntivirusPauseSettings, FileAntivirusPauseSettingsViewModel>(ConfirmationSettingsControl.CreateNavigationParameter(deferredChangesViewModel), MakeResolverOverride(settings));
        }
        #endregion

        #region Helpers
        /// <summary>
        /// The view gets its DataContext before navigation, so the page is shown with its view
        /// model already attached.
        /// </summary>
        private void ShowInMainWindow<TView, TViewModel>(Dictionary<string, object> navigationParameters, params ResolverOverride[] dependencyOverrides)
            where TView : FrameworkElement
        {
            var view = MakeView<TView, TViewModel>(dependencyOverrides);
            _navigationInMainWindow.Value.ShowInMainWindow(view, navigationParameters);
        }

        private TView MakeView<TView, TViewModel>(ResolverOverride[] dependencyOverrides) where TView : FrameworkElement
        {
            // The view is resolved without overrides; the overrides apply only to resolving the
            // view model on the next line.
            var view = _container.Resolve<TView>();
            view.DataContext = _container.Resolve<TViewModel>(dependencyOverrides);
            return view;
        }

        /// <summary>
        /// T is the static type of the argument, so passing the settings parameter keys the
        /// override by ICommitableConfigurableValue&lt;Settings&gt;, and any dependency of that
        /// type in the resolve receives this instance.
        /// </summary>
        private ResolverOverride MakeResolverOverride<T>(T dependency)
        {
            return new DependencyOverride<T>(dependency);
        }
        #endregion

        #region Dependencies
        private readonly System.Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly IUnityContainer _container;
        #endregion
    }
}
