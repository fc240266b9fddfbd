/*
 * Hosts the page for Log Inspector predefined rules. One shared, committable settings value is
 * handed to the brute-force rule, the network logon rule and five fixed rule view models, and this
 * page confirms or cancels all of their edits together. Confirm commits and Cancel discards, then
 * both go back through the navigation service captured in OnNavigatedTo, so they rely on the page
 * having been navigated to first. The network logon child is activated on arrival and deactivated
 * on leaving.
 */
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Kes.UI.LogInspector.Settings.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.AsyncTaskManager;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;
using System;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public sealed class PredefinedRulesSettingsViewModel : BaseViewModel, INavigationAware, IConfirmCommandTarget
    {
        private IRegionNavigationService _navigationService;
        private readonly BackNavigationService _backNavigationService;
        private readonly ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings> _settings;

        public PredefinedRulesSettingsViewModel(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings> settings,
            BackNavigationService backNavigationService)
        {
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
            _settings = Guard.EnsureArgumentIsNotNull(settings);

            // Each Configured notification re-raises CanConfirmChanged, so the confirm button
            // re-reads CanConfirm, which is true only while the settings have uncommitted changes.
            _settings.Configured += () => CanConfirmChanged?.Invoke(this, EventArgs.Empty);

            BruteForceRuleSettingsViewModel = new BruteForceRuleSettingsViewModel(settings);
            NetworkLogonRuleSettingsViewModel = new NetworkLogonRuleSettingsViewModel(settings);
            // The list is fixed at these five rule types, and all of them share the same settings
            // object, so an edit made through any rule counts toward the same HasChanges.
            PredefinedRules = new List<PredefinedRuleViewModel>
            {
                new(_settings, PredefinedRuleType.ChangesPrivilegedAdmGroup),
                new(_settings, PredefinedRuleType.ExplicitCredentialsDetected),
                new(_settings, PredefinedRuleType.NewServiceInstalled),
                new(_settings, PredefinedRuleType.PossibleKerberosForged),
                new(_settings, PredefinedRuleType.WindowsEventLogAbuse)
            };

        }

        public BruteForceRuleSettingsViewModel BruteForceRuleSettingsViewModel { get; }
        public NetworkLogonRuleSettingsViewModel NetworkLogonRuleSettingsViewModel { get; }
        public IEnumerable<PredefinedRuleViewModel> PredefinedRules { get; }

        #region IConfirmCommandTarget
        public bool CanConfirm => _settings.HasChanges;

        public event EventHandler CanConfirmChanged;

        public void Cancel()
        {
            _settings.Discard();
            _backNavigationService.GoBack(_navigationService);
        }

        public void Confirm()
        {
            _settings.Commit();
            _backNavigationService.GoBack(_navigationService);
        }

        #endregion

        #region INavigationAware
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
            => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
            => NetworkLogonRuleSettingsViewModel.Deactivate();

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            // The navigation service is kept so that Cancel and Confirm can navigate back; until
            // this line runs the field is null.
            _navigationService = navigationContext.NavigationService;
            NetworkLogonRuleSettingsViewModel.Activate();
        }
        #endregion
    }
}
