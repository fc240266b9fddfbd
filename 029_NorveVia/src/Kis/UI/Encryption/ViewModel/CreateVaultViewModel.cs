/*
 * Drives the vault-creation wizard by showing one page view model at a time, chosen from the state
 * of a shared VaultCreationSession. Activate hooks the back-navigation handler and the session's
 * state-change event, then builds the current page at once. Each later state change swaps the
 * page, sets whether the main window allows back navigation and announces the new state. Pages are
 * resolved from the Unity container with the same session injected, so every page works on the
 * state this view model reads. Deactivate removes the hooks, finishes a completed session and
 * turns back navigation on again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public sealed class CreateVaultViewModel : BaseViewModel, IActivationAware, IRegionMemberHistoryLifetime
    {
        /// <summary>
        /// Maps each creation state to the type of page view model shown for it. Error and Done
        /// share one type, so moving from Error to Done keeps the current page instance rather than
        /// resolving a new one. A state with no entry here makes UpdateCurrentPageViewModel throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<VaultCreationState, Type> VaultCreationStatesToViewModelTypesMapping
            = new Dictionary<VaultCreationState, Type>
                  {
                      {
                          VaultCreationState.AddingFiles,
                          typeof(DropPanelPageViewModel)
                      },
                      {
                          VaultCreationState.SettingParameters,
                          typeof(VaultParametersPageViewModel)
                      },
                      {
                          VaultCreationState.SettingPassword,
                          typeof(PasswordSettingsPageViewModel)
                      },
                      {
                          VaultCreationState.Creating,
                          typeof(WaitingPageViewModel)
                      },
                      {
                          VaultCreationState.CleaningFiles,
                          typeof(FileCleanupPageViewModel)
                      },
                      {
                          VaultCreationState.Error,
                          typeof(VaultCreatedReportPageViewModel)
                      },
                      {
                          VaultCreationState.Done,
                          typeof(VaultCreatedReportPageViewModel)
                      }
                  };

        /// <summary>
        /// Page now shown; it stays null until Activate first runs the state-change handler.
        /// </summary>
        private object _currentPageViewModel;

        private readonly IUnityContainer _container;
        private readonly BackNavigationService _backNavigationService;
        private readonly VaultCreationSession _vaultCreationSession;
        private readonly IMainWindowNavigationController _mainWindowNavigationController;

        public CreateVaultViewModel(
            IUnityContainer container,
            BackNavigationService backNavigationService,
            IMainWindowNavigationController mainWindowNavigationController,
            VaultCreationSessionHolder vaultCreationSessionHolder)
        {
            Guard.ArgumentIsNotNull(container, null, nameof(container));
            Guard.ArgumentIsNotNull(backNavigationService, null, nameof(backNavigationService));
            Guard.ArgumentIsNotNull(vaultCreationSessionHolder, null, nameof(vaultCreationSessionHolder));
            Guard.ArgumentIsNotNull(mainWindowNavigationController, null, nameof(mainWindowNavigationController));

            _container = container;
            _mainWindowNavigationController = mainWindowNavigationController;
            _backNavigationService = backNavigationService;
            // The session comes from the holder rather than being built here, so this view model
            // and every page it resolves later share one session.
            _vaultCreationSession = vaultCreationSessionHolder.GetOrCreateVaultCreationSession();
        }

        public VaultCreationState VaultCreationState => _vaultCreationSession.CreationState;

        public void Activate()
        {
            _backNavigationService.BackHandler += GoBack;
            _vaultCreationSession.CreationStateChanged += OnCreationStateChanged;

            // Called directly with no sender so the page and back-button state match the session's
            // current state at once, before any change event fires.
            OnCreationStateChanged(null, null);

            _vaultCreationSession.IsActiveMode = true; 
        }

        public void Deactivate()
        {
            _backNavigationService.BackHandler -= GoBack;

            // Only a completed session is finished here; in every other state the session is left
            // as it is.
            if (_vaultCreationSession.CreationState == VaultCreationState.Done)
            {
                _vaultCreationSession.FinishVaultCreationSession();
            }

            _vaultCreationSession.CreationStateChanged -= OnCreationStateChanged;
            // SetNavigationBack may have switched back navigation off in Creating, CleaningFiles,
            // Error or Done, so it is switched back on when this view leaves.
            _mainWindowNavigationController.IsNavigationBackEnabled = true;

            _vaultCreationSession.IsActiveMode = false; 
        }

        ///<summary>
        /// HACK! This property is used for determining a view must stay in the back navigation history or it should be
        /// removed from it after it is deactivated.
        /// The logic for this property is that we must not return to the view while vault has not been created yet or
        /// an error occurred while creating a vault.
        ///</summary>
        public bool ShouldKeepInHistory => VaultCreationState != VaultCreationState.Done
                                           && VaultCreationState != VaultCreationState.Error;

        public object CurrentPageViewModel
        {
            get => _currentPageViewModel;
            private set
            {
                _currentPageViewModel = value;
                RaisePropertyChanged(nameof(CurrentPageViewModel));
            }
        }

        public VaultCreationSession VaultCreationSessionForTestsOnly => _vaultCreationSession;

        /// <summary>
        /// Handles the window's back request. In AddingFiles, CleaningFiles, Done and Error the
        /// session is finished and the request goes ahead, because Cancel is left unset. In every
        /// other state the request is cancelled and the wizard steps back within itself:
        /// SettingParameters returns to the start, SettingPassword returns to parameters, and in
        /// Creating nothing moves.
        /// </summary>
        private void GoBack(object sender, CancelEventArgs args)
        {
            if (VaultCreationState == VaultCreationState.AddingFiles
                || VaultCreationState == VaultCreationState.CleaningFiles
                || VaultCreationState == VaultCreationState.Done
                || VaultCreationState == VaultCreationState.Error)
            {
                _vaultCreationSession.FinishVaultCreationSession();
                return;
            }

            if (VaultCreationState == VaultCreationState.SettingParameters)
            {
                _vaultCreationSession.MoveToBegin();
            }
            else if (VaultCreationState == VaultCreationState.SettingPassword)
            {
                _vaultCreationSession.MoveToSettingParameters();
            }
            args.Cancel = true;
        }

        /// <summary>
        /// The page is swapped before VaultCreationState is raised, so listeners to the state
        /// change already see the matching CurrentPageViewModel.
        /// </summary>
        private void OnCreationStateChanged(object sender, EventArgs eventArgs)
        {
            UpdateCurrentPageViewModel();
            SetNavigationBack();
            RaisePropertyChanged(nameof(VaultCreationState));
        }

        /// <summary>
        /// Back navigation is off in Creating, CleaningFiles, Error and Done, and on in every other
        /// state.
        /// </summary>
        private void SetNavigationBack()
        {
            _mainWindowNavigationController.IsNavigationBackEnabled = VaultCreationState != VaultCreationState.Creating
                && VaultCreationState != VaultCreationState.CleaningFiles
                && VaultCreationState != VaultCreationState.Error
                && VaultCreationState != VaultCreationState.Done;
        }

        private void UpdateCurrentPageViewModel()
        {
            var pageViewModelType = VaultCreationStatesToViewModelTypesMapping[VaultCreationState];

            // A new page is resolved only when the required type differs from the current page's
            // type, so repeated events that map to the same type keep the existing page and its
            // data.
            if (CurrentPageViewModel == null || CurrentPageViewModel.GetType() != pageViewModelType)
            {
                // The DependencyOverride makes the container hand this view model's session to the
                // page's constructor instead of resolving one itself.
                CurrentPageViewModel = _container.Resolve(
                    pageViewModelType,
                    new DependencyOverride(typeof(VaultCreationSession), _vaultCreationSession)
                );
            }
        }
    }
}
