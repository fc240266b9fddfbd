/*
 * Drives a premium tile for a compromised-accounts feature. It reads the tile status from a shared
 * state service, counts the regular-check items that the subclass loads from its storage, and
 * routes the action button by status. UpdateStatus is the single refresh path, reached on
 * activation, on premium-feature updates, on the service's status-change event and after the
 * connection chat returns. The state-change event is subscribed only between ActivateCore and
 * DeactivateCore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    /// <summary>
    /// Subclasses supply the storage items and the page that the check-related statuses open.
    /// </summary>
    public abstract class PremiumCompromisedAccountTileViewModel : PremiumViewModelBase
    {
        private readonly RegionRestrictedFeature _regionRestrictedFeature;
        private readonly IUserAccountsCheckFeatureShownStorage _featureShownStorage;
        private readonly IKisViewNavigator _viewLauncher;
        private readonly DelegateCommand _mainButtonCommand;
        private readonly AccountOverviewFactory _accountOverviewFactory;
        private readonly CompromisedAccountsStateService _compromisedAccountsStateService;

        /// <summary>
        /// Loaded once from storage in the constructor and set to true after saving, so this
        /// instance writes the shown flag at most once.
        /// </summary>
        private bool _isFeatureShown;
        private int _checkedItemsCount;
        private CompromisedAccountTileStatus _tileStatus;

        protected PremiumCompromisedAccountTileViewModel(
            FeatureId featureId,
            FeatureCardTileType tileType,
            RegionRestrictedFeature regionRestrictedFeature,
            string traceComponent,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            IUserAccountsCheckFeatureShownStorage featureShownStorage,
            AccountOverviewFactory accountOverviewFactory,
            IKisViewNavigator viewLauncher,
            PurchaseScenarioHolder purchaseScenarioHolder,
            CompromisedAccountsStateService compromisedAccountsStateService,
            ProductUrlProvider urlProvider)
            : base(featureId, tileType, traceComponent, tileVisibilityProviderFactory, promoModeSelector, productFeaturesProvider, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
        {
            _regionRestrictedFeature = regionRestrictedFeature;
            _featureShownStorage = featureShownStorage.EnsureArgumentIsNotNull(nameof(featureShownStorage));
            _accountOverviewFactory = accountOverviewFactory.EnsureArgumentIsNotNull(nameof(accountOverviewFactory));
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull(nameof(viewLauncher));

            _compromisedAccountsStateService = compromisedAccountsStateService.EnsureArgumentIsNotNull(nameof(compromisedAccountsStateService));
            _isFeatureShown = _featureShownStorage.IsFeatureShownToUser(_regionRestrictedFeature);
            // The button is disabled while the status is LicenseExpired, CountryRestrictions or
            // RegisteringBrineno. RegisteringBrineno has no case in MainCommand, so this predicate
            // and the early return in MainCommandAfterFieldUpdated are what keep it away from the
            // default throw.
            _mainButtonCommand = new DelegateCommand(
                MainCommand,
                () => TileServiceStatus.NotIn(
                    CompromisedAccountTileStatus.LicenseExpired,
                    CompromisedAccountTileStatus.CountryRestrictions,
                    CompromisedAccountTileStatus.RegisteringBrineno));
        }

        /// <summary>
        /// Provides a command to be executed by tile action button
        /// </summary>
        public ICommand ActionCommand => _mainButtonCommand;

        /// <summary>
        /// Gets the service tile status
        /// </summary>
        public CompromisedAccountTileStatus TileServiceStatus
        {
            get => _tileStatus;

            private set
            {
                // An unchanged status returns here, so it produces no trace, no property
                // notification and no command re-query.
                if (_tileStatus == value)
                {
                    return;
                }

                _tileStatus = value;

                Tracer.TraceInformation($"{Feature.Id} tile state: {_tileStatus}");
                RaisePropertyChanged(nameof(TileServiceStatus));
                // The CanExecute predicate depends on this status, so the button's enabled state
                // is refreshed on every change.
                _mainButtonCommand.RaiseCanExecuteChanged();
            }
        }

        public int CheckedItemsCount
        {
            get => _checkedItemsCount;
            private set => SetProperty(ref _checkedItemsCount, value);
        }

        // Need data from database for calculating tile status, so the method() is worth calling after the database is initialized
        public override void UpdatePremiumFeatures(PremiumFeatures premiumFeatures)
        {
            // The premiumFeatures argument is not used; the status is re-read from the state
            // service instead.
            UpdateStatus();
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();

            // Subscribing here and unsubscribing in DeactivateCore keep the handler count at one
            // per activation, so an inactive tile does not refresh. The UpdateStatus call that
            // follows catches any change made while the tile was inactive.
            _compromisedAccountsStateService.CompromisedAccountTileStatusChangedEvent += OnCompromisedAccountTileStatusChanged;

            UpdateStatus();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();

            _compromisedAccountsStateService.CompromisedAccountTileStatusChangedEvent -= OnCompromisedAccountTileStatusChanged;
        }

        /// <summary>
        /// Re-evaluated on every refresh that passes the guard in UpdateStatus. Only entries that
        /// AccountOverviewFactory.IsRegularCheckAccountData accepts are counted.
        /// </summary>
        protected abstract List<DetectedCompromisedAccountData> GetItemsFromStorage { get; }

        private void MarkFeatureShown()
        {
            // While the feature is blocked by country restrictions, nothing is saved and the flag
            // stays false, so a later refresh tries again.
            if (!_isFeatureShown && !Feature.IsBlockedByCountryRestrictions)
            {
                Tracer.TraceInformation($"Save {Feature.Id} feature shown");

                _featureShownStorage.SaveFeatureShownToUser(_regionRestrictedFeature, true);

                _isFeatureShown = true;
            }
        }

        private void UpdateStatus()
        {
            MarkFeatureShown();

            var tileStatus = _compromisedAccountsStateService.GetCurrentState();
            // The status is assigned before the guard, so the tile still shows blocked, hidden or
            // disabled states. When the guard returns, CheckedItemsCount keeps its previous value.
            TileServiceStatus = tileStatus;

            if (Feature.IsBlocked || !IsVisible || tileStatus == CompromisedAccountTileStatus.Disabled)
            {
                Tracer.TraceWarning("Getting items from storage is unavailable in current state, skip");
                return;
            }

            // For example, if storage returns three items and two of them are regular-check data,
            // CheckedItemsCount becomes 2.
            var events = GetItemsFromStorage
                .Where(_accountOverviewFactory.IsRegularCheckAccountData);

            CheckedItemsCount = events.Count();
        }

        protected abstract void ShowCheckPage();

        /// <summary>
        /// Both agreement and authorization problems are handled before the check page opens. Every
        /// other listed status opens the subclass's check page. Any status without a case, such as
        /// RegisteringBrineno, throws.
        /// </summary>
        private void MainCommand()
        {
            switch (TileServiceStatus)
            {
                case CompromisedAccountTileStatus.NotAcceptedBrinenoAgreement:
                    ShowAcceptAgreement();
                    break;
                case CompromisedAccountTileStatus.Unauthorized:
                    ShowUcpConnectionChat();
                    break;
                case CompromisedAccountTileStatus.HasCheckedNumbers:
                case CompromisedAccountTileStatus.NoCheckedNumbers:
                case CompromisedAccountTileStatus.Disabled:
                case CompromisedAccountTileStatus.CountryRestrictions:
                case CompromisedAccountTileStatus.LicenseExpired:
                case CompromisedAccountTileStatus.NotAvailable:
                    ShowCheckPage();
                    break;
                default:
                    throw new UnexpectedValueException(TileServiceStatus);
            }
        }

        private void ShowAcceptAgreement()
        {
            Tracer.TraceInformation($"{Feature.Id} feature is not available. Show MyDaldario agreement");
            _viewLauncher.ShowAcceptAgreement(AgreementType.Brineno);
        }

        private void ShowUcpConnectionChat()
        {
            Tracer.TraceInformation($"{Feature.Id} feature is not available. Show UCP connection chat");

            // MainCommandAfterFieldUpdated is handed to the chat as its callback, so the button
            // action resumes after the chat.
            var parameters = new UcpConnectionChatParameters(Feature.Id, MainCommandAfterFieldUpdated, false);
            _viewLauncher.ShowUcpConnectionChat(parameters);
        }

        /// <summary>
        /// The event argument is ignored, and UpdateStatus re-reads the state from the service.
        /// </summary>
        private void OnCompromisedAccountTileStatusChanged(CompromisedAccountTileStatus _)
        {
            Tracer.TraceInformation($"The {nameof(CompromisedAccountTileStatus)} was changed");
            UpdateStatus();
        }

        /// <summary>
        /// The status may have changed during the chat, so it is refreshed first. MainCommand is
        /// then called directly, which bypasses the command's CanExecute check. Because of that,
        /// only RegisteringBrineno is filtered here, while LicenseExpired and CountryRestrictions
        /// reach the check page.
        /// </summary>
        private void MainCommandAfterFieldUpdated()
        {
            UpdateStatus();
            if (TileServiceStatus == CompromisedAccountTileStatus.RegisteringBrineno)
            {
                Tracer.TraceInformation($"{Feature.Id} registration is in progress, skip");
                return;
            }

            MainCommand();
        }
    }
}
