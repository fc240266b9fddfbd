using System;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Settings;

    /// <summary>
    /// Base of the web control list pages: they edit a commitable web control settings value, hand
    /// child pages a transaction over it, and refill their lists from it when shown.
    /// </summary>
    public abstract class WebControlSettingsPageBaseViewModel : BaseViewModel, INavigationAware, ICommitableViewModel
    {
        private readonly BackNavigationService _backNavigationService;
        private readonly ICommitableConfigurableValue<Settings> _settings;
        private IRegionNavigationService _navigationService;

        protected WebControlSettingsPageBaseViewModel(BackNavigationService backNavigationService, ICommitableConfigurableValue<Settings> settings)
        {
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
            _settings = Guard.EnsureArgumentIsNotNull(settings);
        }

        public bool HasUncommitedChanges => _settings.HasChanges;

        public bool SaveInProgress => false;

        /// <summary>
        /// True while the page is saving; the pages disable their edits meanwhile.
        /// </summary>
        public bool IsBusy => SaveInProgress;

        protected Settings Settings => _settings.Value;

        public void Commit()
        {
            _settings.Commit();
            _backNavigationService.GoBack(_navigationService);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _navigationService = navigationContext.NavigationService;
            // A child page may have committed its transaction meanwhile.
            ReloadSettings();
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        protected void ReloadSettings() => OnLoadedSettings();

        protected abstract void OnLoadedSettings();

        protected ICommitableConfigurableValue<Settings> BeginTransaction() => _settings.BeginCommitableTransaction();

        protected void ModifySettings(Action<Settings> modification) => _settings.Configure(modification);
    }
}
