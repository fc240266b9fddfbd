/*
 * Opens update settings pages in the main window. One page is the general update settings view.
 * The other is an update source page whose view model is resolved through the Unity container,
 * with the committable update task settings passed in. The main-window navigation is held lazily,
 * so it is created on the first page request rather than at construction.
 */
using System;
using NorveVia.Kes.UI.Settings.View.Updater;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.View.Additional.Update;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.ViewModel.Update
{
    public class UpdateSettingsViewLauncher : IUpdateSettingsViewLauncher
    {
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly IUnityContainer _container;

        public UpdateSettingsViewLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow, IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow);
            Guard.ArgumentIsNotNull(container);

            _navigationInMainWindow = navigationInMainWindow;
            _container = container;
        }

        /// <summary>
        /// The first access to Value creates the navigation object and later calls reuse it.
        /// </summary>
        public void ShowUpdateSettings() => _navigationInMainWindow.Value.ShowInMainWindow<KesUpdateSettingsView>();

        public void ShowUpdateSources(ICommitableConfigurableValue<UpdateTaskSettings> settings, IDefferedChangesViewModel defferedChanges)
        {
            Guard.ArgumentIsNotNull(settings);

            // The deferred-changes object goes into the shared navigation parameters built by
            // ConfirmationSettingsControl. The settings object travels separately as the typed
            // parameter for UpdateSourceViewModel.
            var commonParameters = ConfirmationSettingsControl.CreateNavigationParameter(defferedChanges);
            _navigationInMainWindow.Value.ShowInMainWindow<UpdateSourcePage, UpdateSourceViewModel, ICommitableConfigurableValue<UpdateTaskSettings>>(_container, commonParameters, settings);
        }
    }
}
