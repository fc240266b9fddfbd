using NorveVia.Zalsalio.UI.Agreements.Services;
using NorveVia.Zalsalio.UI.Agreements.ViewModel;
using NorveVia.Zalsalio.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace NorveVia.Zalsalio.UI.B2C.Settings.ViewModel
{
    /// <summary>
    ///     ViewModel for the 'Receive promotional offers to your email and phone' setting.
    /// </summary>
    public class MarketingControlViewModel : BaseViewModel
    {
        /// <summary>
        /// Kept as DelegateCommand fields so UpdateMarketing can raise CanExecuteChanged; the
        /// public properties only expose ICommand.
        /// </summary>
        private readonly DelegateCommand _acceptMarketingCommand;
        private readonly DelegateCommand _rejectMarketingCommand;
        private readonly IAgreementsViewLauncher _agreementsViewLauncher;
        private readonly IUiAgreementsProvider _uiAgreementsProvider;
        private UiAgreement? _marketing;
        /// <summary>
        /// Rejected when an old agreement exists, Accepted when the latest one is accepted,
        /// otherwise NotSelected.
        /// </summary>
        private MarketingAcceptanceState _marketingAcceptanceState;

        public MarketingControlViewModel(
            IUiAgreementsProvider uiAgreementsProvider,
            IAgreementsViewLauncher agreementsViewLauncher)
        {
            _agreementsViewLauncher = Guard.EnsureArgumentIsNotNull(agreementsViewLauncher, nameof(agreementsViewLauncher));
            _uiAgreementsProvider = Guard.EnsureArgumentIsNotNull(uiAgreementsProvider, nameof(uiAgreementsProvider));

            ShowMarketingCommand = new DelegateCommand(ShowMarketing);

            // Accept is available unless already accepted, so a rejected agreement can be accepted
            // again.
            _acceptMarketingCommand = new DelegateCommand(AcceptMarketing, CanAcceptMarketing);
            // Reject is available once a choice exists, either accepted or rejected.
            _rejectMarketingCommand = new DelegateCommand(RejectMarketing, CanRejectMarketing);

            _uiAgreementsProvider.AgreementsChanged += OnAgreementsChanged;

            // Must run in the constructor: it sets _marketing, which ShowMarketing dereferences
            // without a null check.
            UpdateMarketing();
        }

        /// <summary>
        ///     Gets the command to navigate to the 'Personal Offers Agreement' page.
        /// </summary>
        public ICommand ShowMarketingCommand { get; }

        /// <summary>
        ///     Gets the command to accept the 'Personalized Offers Agreement' agreement.
        /// </summary>
        public ICommand AcceptMarketingCommand => _acceptMarketingCommand;

        /// <summary>
        ///     Gets the command to reject the 'Personalized Offers Agreement' agreement.
        /// </summary>
        public ICommand RejectMarketingCommand => _rejectMarketingCommand;

        /// <summary>
        ///     Gets or sets the state of the 'Personalized Offers Agreement' agreement.
        /// </summary>
        public MarketingAcceptanceState MarketingAcceptanceState
        {
            get => _marketingAcceptanceState;
            set =>
                SetProperty(
                    ref _marketingAcceptanceState,
                    value);
        }

        /// <summary>
        ///     Gets the marketing agreement dialog request.
        /// </summary>
        public ConfirmationRequest<MarketingAgreementViewModel> MarketingAgreementInteractionRequest { get; }
          = new ConfirmationRequest<MarketingAgreementViewModel>();

        /// <summary>
        ///     Gets the marketing rejection confirmation dialog request.
        /// </summary>
        public ConfirmationRequest MarketingRejectConfirmationRequest { get; } = new ConfirmationRequest();

        private bool CanAcceptMarketing()
            => MarketingAcceptanceState != MarketingAcceptanceState.Accepted;

        private bool CanRejectMarketing()
            => MarketingAcceptanceState != MarketingAcceptanceState.NotSelected;

        private void ShowMarketing()
        {
            // oldAgreement is not used here; only whether one exists is passed to the dialog
            // model.
            var isAcceptedAtFirst = _uiAgreementsProvider.TryGetOldAgreement(AgreementType.Marketing, out var oldAgreement);
            var marketingModel = new MarketingAgreementViewModel(_marketing, isAcceptedAtFirst);

            var isAccepted = _marketing.State == AcceptanceState.Accepted;

            // If the current status is equal to acceptance, then there is no need to confirm it agiain,
            // since the statement is already in effect.
            if (isAccepted)
            {
                MarketingAgreementInteractionRequest.Raise(marketingModel);
            }
            else
            {
                // Only a not-yet-accepted agreement gets confirm and cancel callbacks, which
                // accept or reject it.
                MarketingAgreementInteractionRequest.Raise(
                    marketingModel,
                    _marketing.Accept,
                    _marketing.Reject);
            }
        }

        private void AcceptMarketing()
        {
            // Accepting goes through the agreement dialog rather than accepting directly.
            ShowMarketing();
        }

        private void RejectMarketing()
        {
            // Cancelling the confirmation does nothing; confirming rejects the marketing agreement
            // together with old ones.
            MarketingRejectConfirmationRequest.Raise(
                () => { },
                () => _uiAgreementsProvider.RejectAgreementWithOldOnes(AgreementType.Marketing));
        }

        private void OnAgreementsChanged(object? sender, EventArgs e) => UpdateMarketing();

        /// <summary>
        /// Every branch assigns _marketing, which lets the compiler treat it as non-null
        /// afterwards.
        /// </summary>
        [MemberNotNull(nameof(_marketing))]
        private void UpdateMarketing()
        {
            // An old agreement existing counts as a rejected state, regardless of its own
            // acceptance state.
            if (_uiAgreementsProvider.TryGetOldAgreement(AgreementType.Marketing, out var oldAgreement))
            {
                MarketingAcceptanceState = MarketingAcceptanceState.Rejected;
                _marketing = oldAgreement;
            }
            else
            {
                var latestAgreement = _uiAgreementsProvider.GetLatestAgreement(AgreementType.Marketing);
                MarketingAcceptanceState = latestAgreement.State == AcceptanceState.Accepted ? MarketingAcceptanceState.Accepted : MarketingAcceptanceState.NotSelected;
                _marketing = latestAgreement;
            }

            // Command availability depends on MarketingAcceptanceState, so both are re-queried
            // after every update.
            _acceptMarketingCommand.RaiseCanExecuteChanged();
            _rejectMarketingCommand.RaiseCanExecuteChanged();
        }
    }
}
