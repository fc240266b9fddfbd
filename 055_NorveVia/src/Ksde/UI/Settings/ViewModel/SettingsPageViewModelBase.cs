using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Settings.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    /// <summary>
    /// Base of the settings pages. While a page is active, the back button of the main window runs
    /// the page's NavigateBack (by default back to the main settings page), so a page can ask about
    /// unsaved changes or return to its own parent page; a page that sets OverrideBackNavigation to
    /// false keeps the main window's own back navigation.
    /// </summary>
    public abstract class SettingsPageViewModelBase : BaseViewModel, IActivationAware
    {
        private const string MainWindowRegionName = "MainWindow";

        private readonly NavigationControllers _navigationControllers;
        private readonly RelayCommand _backCommand;

        protected SettingsPageViewModelBase(
            NavigationControllers navigationControllers,
            ISettingsNavigationController settingsNavigationController,
            string traceComponent = null)
            : base(traceComponent ?? TraceComponents.Settings)
        {
            Guard.ArgumentIsNotNull(navigationControllers, nameof(navigationControllers));
            Guard.ArgumentIsNotNull(settingsNavigationController, nameof(settingsNavigationController));

            _navigationControllers = navigationControllers;
            SettingsNavigationController = settingsNavigationController;
            _backCommand = new RelayCommand(NavigateBack);
        }

        protected ISettingsNavigationController SettingsNavigationController { get; }

        /// <summary>
        /// The main window's navigation controller (a page may hide its back navigation while active).
        /// </summary>
        protected NavigationController NavigationController => _navigationControllers.GetController(MainWindowRegionName).Value;

        protected virtual bool OverrideBackNavigation => true;

        public virtual void Activate()
        {
            if (OverrideBackNavigation)
            {
                _navigationControllers.GetController(MainWindowRegionName).Do(c => c.SetCustomBackCommand(_backCommand));
            }
        }

        public virtual void Deactivate()
        {
            if (OverrideBackNavigation)
            {
                _navigationControllers.GetController(MainWindowRegionName).Do(c => c.RemoveCustomCommand(_backCommand));
            }
        }

        protected virtual void NavigateBack() => SettingsNavigationController.NavigateToMainSettings();
    }
}
