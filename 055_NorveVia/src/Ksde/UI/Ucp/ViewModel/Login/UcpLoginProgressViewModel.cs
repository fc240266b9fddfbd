/*
 * Drives the progress page of the login wizard. Wizard callbacks (login, retry, token received,
 * single sign-on session initialized) move State between Connecting and SingleSignOnPerforming,
 * and each change notifies the view about both State and CanCancel. CanCancel decides whether the
 * user may leave the page: while the page is active and cancelling is not allowed, the command
 * controller is told to disable navigation, and Deactivate turns navigation back on. The
 * _isActivated flag ties these together, so state changes that arrive while the page is inactive
 * do not lock navigation.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.Login
{
    public sealed class UcpLoginProgressViewModel : UcpLoginWizardViewModelBase, IUcpProgressViewModel
    {
        /// <summary>
        /// Identity provider of the single sign-on in progress; it is set only from
        /// OnSingleSignOnStarted.
        /// </summary>
        private IdentityProviderId _identityProviderId;
        /// <summary>
        /// True between Activate and Deactivate; DisableNavigationIfNeeded does nothing while it is
        /// false.
        /// </summary>
        private bool _isActivated;
        private UcpProgressState _state = UcpProgressState.Connecting;

        private readonly ILoginCommandController _commandController;
        private readonly DeanonymizationService _deanonymizationService;

        public UcpLoginProgressViewModel(ILoginCommandController commandController,
                                         DeanonymizationService deanonymizationService)
        {
            _commandController = Guard.EnsureArgumentIsNotNull(commandController);
            _deanonymizationService = Guard.EnsureArgumentIsNotNull(deanonymizationService);
            CancelCommand = new DelegateCommand(commandController.Cancel);
        }

        public ICommand CancelCommand { get; }

        public UcpProgressState State
        {
            get => _state;
            set
            {
                // Equal values return early, so a repeated callback with the same state neither
                // logs nor re-runs the navigation check.
                if (_state == value)
                {
                    return;
                }

                Tracer.TraceInformation($"State changed from {_state} to {value}");
                _state = value;
                RaisePropertyChanged(nameof(State));
                // CanCancel is derived from State, so it is announced together with it.
                RaisePropertyChanged(nameof(CanCancel));
                DisableNavigationIfNeeded();
            }
        }

        public IdentityProviderId CurrentSsoIdentityProviderId
        {
            get => _identityProviderId;
            private set
            {
                if (_identityProviderId == value)
                {
                    return;
                }

                Tracer.TraceInformation($"CurrentSsoIdentityProviderId changed from {_identityProviderId} to {value}");
                _identityProviderId = value;
                RaisePropertyChanged(nameof(CurrentSsoIdentityProviderId));
            }
        }

        /// <summary>
        /// Cancel is allowed when no deanonymization is required, or during single sign-on even if
        /// it is. For example, deanonymization required with State Connecting gives false and locks
        /// navigation.
        /// </summary>
        public bool CanCancel => !_deanonymizationService.IsDeanonymizationRequired ||
                                 State == UcpProgressState.SingleSignOnPerforming;

        public override void Activate()
        {
            base.Activate();

            _isActivated = true;
            // Re-checks on activation because State may have changed while the page was inactive.
            DisableNavigationIfNeeded();
        }

        public override void Deactivate()
        {
            base.Deactivate();

            _isActivated = false;
            // Within this class navigation is re-enabled only here; a later switch of CanCancel to
            // true does not undo DisableNavigation while the page stays active.
            _commandController.EnableNavigation();
        }

        public override void OnSingleSignOnStarted(IdentityProviderId id)
        {
            base.OnSingleSignOnStarted(id);
            CurrentSsoIdentityProviderId = id;
        }

        public override void OnSingleSignSessionIsInitialized()
        {
            base.OnSingleSignSessionIsInitialized();
            State = UcpProgressState.SingleSignOnPerforming;
        }

        public override void OnRetry()
        {
            base.OnRetry();
            State = UcpProgressState.Connecting;
        }

        public override void OnLogin(UcpLoginData loginData)
        {
            base.OnLogin(loginData);
            State = UcpProgressState.Connecting;
        }

        public override void OnUisTokenReceived()
        {
            base.OnUisTokenReceived();
            State = UcpProgressState.Connecting;
        }


        private void DisableNavigationIfNeeded()
        {
            if (!_isActivated)
            {
                Tracer.TraceInformation("Progress state changed but progress view model is deactivated. Skip navigation disabling.");
                return;
            }

            if (CanCancel)
            {
                return;
            }

            _commandController.DisableNavigation();
        }
    }
}
