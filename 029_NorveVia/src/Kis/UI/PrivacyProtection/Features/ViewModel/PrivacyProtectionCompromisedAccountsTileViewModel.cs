/*
 * Keeps a compromised-accounts tile on the privacy protection screen in step with a shared states
 * service. ActivateCore subscribes to the service's change event and pulls the current state at
 * once. UpdateCompromisedAccountsStates then maps that state to a tile state, a footer state and
 * the button's enabled flag, and reads the stored emails to get the first account and a count. The
 * display tags are built from TileTag plus those states. The primary button picks a dialog from
 * TileState, and the navigation hooks load and release the purchase scenario that the welcome
 * pages receive.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Help;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Services.CompromisedAccounts;
using NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;
using Kis = NorveVia.Kis.UI.Resources.Strings.Kis;
using NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
    [UiEventStatistics(Send = Send.Desktop | Send.SystemTray)]
    public sealed class PrivacyProtectionCompromisedAccountsTileViewModel : PrivacyProtectionTileViewModelBase, IActivationAware, INavigationAware
    {
        /// <summary>
        /// Passed to the base constructor as this tile's feature id and card tile type.
        /// </summary>
        public const FeatureId TileFeatureId = FeatureId.CompromisedAccounts;
        public const FeatureCardTileType TileType = FeatureCardTileType.CompromisedAccounts;

        #region Private members
        
        /// <summary>
        /// Resolved only on the first .Value access, which happens in
        /// UpdateCompromisedAccountsStates. Until the tile is first updated, the storage service is
        /// not created.
        /// </summary>
        private readonly Lazy<ICompromisedEmailStorageService> _storageServiceProvider;
        /// <summary>
        /// Optional sink, always reached through ToOption().Do, so click statistics are sent only
        /// when a sink is present.
        /// </summary>
        private readonly OptionalService<CompromisedAccountsFreeModeStatisticsSink> _statisticsSink;

        /// <summary>
        /// Looked up once in the constructor. It decides between the Full and Free or NotAvailable
        /// tile states, and it feeds IsHidePromoMode.
        /// </summary>
        private readonly IProductFeature _compromisedAccountsFullFeature;
        /// <summary>
        /// Read on every IsManualCheck access through IsAvailableAndNotBlocked, so it is not
        /// cached.
        /// </summary>
        private readonly IProductFeature _compromisedAccountsManualCheckFeature;
        /// <summary>
        /// Loaded in OnNavigatedTo and released in OnNavigatedFrom. Its CurrentScenario is handed
        /// to both welcome pages.
        /// </summary>
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        /// <summary>
        /// Orders the stored emails so that the first one after sorting becomes Account.
        /// </summary>
        private readonly CompromisedAccountsDataComparer _accountsDataComparer;
        /// <summary>
        /// Used only in the UCP chat callback, to recompute the state on a thread-pool task.
        /// </summary>
        private readonly CompromisedAccountsStatesCalculator _compromisedAccountsStatesCalculator;
        /// <summary>
        /// Source of the current state and of change notifications. The handler is attached in
        /// ActivateCore and detached in DeactivateCore.
        /// </summary>
        private readonly CompromisedAccountsStatesService _compromisedAccountsStatesService;

        /// <summary>
        /// Hold their enum default until the first update after activation, and only
        /// UpdateCompromisedAccountsStates assigns them.
        /// </summary>
        private PrivacyProtectionCompromisedAccountsTileFooterState _footerState;

        private PrivacyProtectionCompromisedAccountsTileState _tileState;
        private int _count;
        private bool _isPrimaryButtonEnabled;
        /// <summary>
        /// Starts empty and is reset to empty when no emails are stored, so bindings never see
        /// null.
        /// </summary>
        private string _account = string.Empty;

        /// <summary>
        /// Enum names are appended as suffixes. For example, a base tag of X becomes "X_NoPromo" or
        /// "X_ManualCheck".
        /// </summary>
        private enum CompromisedEmailTag
        {
            NoPromo,
            ManualCheck
        }

        #endregion

        public PrivacyProtectionCompromisedAccountsTileViewModel(
            ViewNavigator viewLauncher,
            Lazy<ICompromisedEmailStorageService> storageServiceProvider,
            OptionalService<CompromisedAccountsFreeModeStatisticsSink> statisticsSink,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider,
            ProductType productType,
            PurchaseScenarioHolder purchaseScenarioHolder,
            CompromisedAccountsDataComparer accountsDataComparer,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            CompromisedAccountsStatesCalculator compromisedAccountsStatesCalculator,
            CompromisedAccountsStatesService compromisedAccountsStatesService,
            ISettingsManager settingsManager,
            ProductUrlProvider urlProvider) 
            : base(
            PrivacyProtectionSectionKind.General, 
            TileFeatureId,
            TileType,
            tileVisibilityProviderFactory,
            promoModeSelector,
            featuresProvider,
            featureAvailableTiersProvider,
            viewLauncher,
            purchaseScenarioHolder,
            urlProvider)
        {
            // settingsManager is only null-checked and is not stored.
            Guard.ArgumentIsNotNull(settingsManager);
            _storageServiceProvider = Guard.EnsureArgumentIsNotNull(storageServiceProvider);
            _statisticsSink = Guard.EnsureArgumentIsNotNull(statisticsSink);
            // The results of GetFeatureById are used without a null check.
            _compromisedAccountsFullFeature = featuresProvider.GetFeatureById(FeatureId.CompromisedAccountsFull);
            _compromisedAccountsManualCheckFeature = featuresProvider.GetFeatureById(FeatureId.CompromisedAccountsManualCheck);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            _accountsDataComparer = Guard.EnsureArgumentIsNotNull(accountsDataComparer);
            _compromisedAccountsStatesCalculator = Guard.EnsureArgumentIsNotNull(compromisedAccountsStatesCalculator);
            _compromisedAccountsStatesService = Guard.EnsureArgumentIsNotNull(compromisedAccountsStatesService);
            
            // Computed once and fixed for the instance's lifetime. It is true only when the full
            // feature is unavailable and the product type asks to hide promo functionality.
            IsHidePromoMode = !_compromisedAccountsFullFeature.IsAvailable
                              && productType.ShouldHidePromoFunctionality();
        }

        #region Public members

        /// <summary>
        /// Re-exposes the base command unchanged so it can carry the UiEventEnumProperty attribute.
        /// </summary>
        [UiEventEnumProperty("TileState")]
        public new ICommand PrimaryButtonCommand => base.PrimaryButtonCommand;

        public bool IsHidePromoMode { get; }

        public bool IsManualCheck => _compromisedAccountsManualCheckFeature.IsAvailableAndNotBlocked();

        /// <summary>
        /// the first compromised email account of all detected.
        /// </summary>
        public string Account
        {
            get => _account;
            private set => SetProperty(ref _account, value);
        }

        /// <summary>
        /// The count of detected compromised credentials.
        /// </summary>
        public int Count
        {
            get => _count;
            private set => SetProperty(ref _count, value);
        }

        public PrivacyProtectionCompromisedAccountsTileState TileState
        {
            get => _tileState;
            // TilePrimaryButtonContentTag is built from TileState, so its change is raised
            // together with this property.
            private set => SetProperty(ref _tileState, value, () =>
            {
                RaisePropertyChanged(nameof(TilePrimaryButtonContentTag));
            });
        }

        public PrivacyProtectionCompromisedAccountsTileFooterState FooterState
        {
            get => _footerState;
            // TileFooterContentTag is built from FooterState, so its change is raised alongside.
            private set => SetProperty(ref _footerState, value, () =>
            {
                RaisePropertyChanged(nameof(TileFooterContentTag));
            });
        }

        public override bool IsPrimaryButtonEnabled
        {
            get => _isPrimaryButtonEnabled;
            protected set => SetProperty(ref _isPrimaryButtonEnabled, value);
        }

        /// <summary>
        /// Manual check wins over hide-promo. With hide-promo on and manual check off, X becomes
        /// "X_NoPromo", and in every other case the tag stays X.
        /// </summary>
        public override string TileTag => IsHidePromoMode && !IsManualCheck 
            ? $"{base.TileTag}_{CompromisedEmailTag.NoPromo}" 
            : base.TileTag;
        
        /// <summary>
        /// Priority is manual check, then hide-promo, then the plain base tag. It builds on
        /// base.TileTag rather than the overridden TileTag, so suffixes never stack.
        /// </summary>
        public override string TileSubtitleTag => IsManualCheck 
            ? $"{base.TileTag}_{CompromisedEmailTag.ManualCheck}"
            : IsHidePromoMode 
                ? $"{base.TileTag}_{CompromisedEmailTag.NoPromo}" 
                : base.TileTag;
        
        /// <summary>
        /// The icon always uses the unsuffixed base tag, whatever the mode.
        /// </summary>
        public override string TileIconTag => base.TileTag;

        /// <summary>
        /// Builds on the overridden TileTag, so suffixes can stack. For example, hide-promo with
        /// TileState Free gives "X_NoPromo_Free".
        /// </summary>
        public override string TilePrimaryButtonContentTag => $"{TileTag}_{TileState}";
        public override string TileFooterContentTag => $"{TileTag}_{FooterState}";
        public override string HelpId => KisHelpIds.CompromisedAccounts;

        #endregion

        #region Implementation of INavigationAware

        /// <inheritdoc />
        public new void OnNavigatedTo(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.LoadScenario(navigationContext);
        }

        /// <inheritdoc />
        public new bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // In Prism, returning true makes navigation reuse this existing instance instead of
            // creating a new one.
            return true;
        }

        /// <inheritdoc />
        public new void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.ReleaseScenario();
        }

        #endregion

        #region Private helpers

        protected override string GetKbArticleId()
        {
            return UrlProvider.PrivacyProtectionCompromiseAccountsLearnMoreLink();
        }

        protected override void ActivateCore()
        {
            // The handler is attached before the current state is read, so the tile shows values
            // immediately instead of waiting for the next event.
            base.ActivateCore();
            
            _compromisedAccountsStatesService.CompromisedAccountsStateChangedEvent += OnCompromisedAccountsStateChangedEvent;
            UpdateCompromisedAccountsStates(_compromisedAccountsStatesService.GetCurrentState());
        }
        
        protected override void DeactivateCore()
        {
            // The handler is detached before base deactivation, so no state event updates the tile
            // after it is deactivated.
            _compromisedAccountsStatesService.CompromisedAccountsStateChangedEvent -= OnCompromisedAccountsStateChangedEvent;

            base.DeactivateCore();
        }

        protected override void PrimaryButtonAction()
        {
            // The branches follow TileState. States whose button is disabled (RegisteringBrineno,
            // NotAvailable) fall into the final branch only if invoked anyway.
            if (TileState == PrivacyProtectionCompromisedAccountsTileState.NotAcceptedBrinenoAgreement)
            {
                Tracer.TraceInformation($"Compromised accounts feature is not available. Show MyDaldario agreement");
                ViewNavigator.ShowAcceptAgreement(AgreementType.MyDaldario);
            }
            else if (TileState == PrivacyProtectionCompromisedAccountsTileState.Unauthorized)
            {
                Tracer.TraceInformation($"Compromised accounts feature is not available. Show UCP connection chat");
                // Declared outside the lambda because the task is assigned inside the chat
                // callback and the UI continuation reads its Result.
                Task<CompromisedAccountsState> stateTask = null;
                var parameters = new UcpConnectionChatParameters(
                    FeatureId.CompromisedAccounts,
                    () => (stateTask = Task.Run(() =>    // task for async calculation of compromised accounts state
                            _compromisedAccountsStatesCalculator.CalculateState()))
                        .ContinueOnUi(() =>
                        {
                            UpdateCompromisedAccountsStates(stateTask.Result);
                            // TileState has just been refreshed, so this call takes the branch for
                            // the new state. If the state becomes NotAcceptedBrinenoAgreement, the
                            // agreement opens; if it is still Unauthorized, the chat opens again.
                            PrimaryButtonAction(); // recursion to open next dialog
                        }),
                    false);
                ViewNavigator.ShowUcpConnectionChat(parameters);
            }
            else if (TileState == PrivacyProtectionCompromisedAccountsTileState.ManualCheck)
            {
                // The static lambda captures nothing, and the click is recorded only if a sink
                // exists.
                _statisticsSink.ToOption().Do(static s => 
                    s.FeaturePaneClicked());
                ViewNavigator.ShowCompromisedAccountsManualCheckWelcomePage(_purchaseScenarioHolder.CurrentScenario);
            }
            else
            {
                _statisticsSink.ToOption().Do(static s => 
                    s.FeaturePaneClicked());
                ViewNavigator.ShowCompromisedAccountsWelcomePage(_purchaseScenarioHolder.CurrentScenario, "", false);
            }
        }

        private void UpdateCompromisedAccountsStates(CompromisedAccountsState compromisedAccountsState)
        {
            Tracer.TraceInformation(
                $"Update compromised accounts tile states according to general state: {compromisedAccountsState}");
            
            // NotAvailable maps to Full when the full feature is available and otherwise to
            // NotAvailable, while Blocked always maps to NotAvailable. Any state not listed falls
            // to the discard arm. For example, EnabledMany with the full feature unavailable gives
            // Free, and with it available gives Full.
            TileState = compromisedAccountsState switch
            {
                CompromisedAccountsState.NotAvailable when _compromisedAccountsFullFeature.IsAvailable =>
                    PrivacyProtectionCompromisedAccountsTileState.Full,
                CompromisedAccountsState.NotAvailable => PrivacyProtectionCompromisedAccountsTileState.NotAvailable,
                CompromisedAccountsState.ManualCheckMode => PrivacyProtectionCompromisedAccountsTileState.ManualCheck,
                CompromisedAccountsState.Blocked => PrivacyProtectionCompromisedAccountsTileState.NotAvailable,
                CompromisedAccountsState.NotAcceptedBrinenoAgreement => PrivacyProtectionCompromisedAccountsTileState.NotAcceptedBrinenoAgreement,
                CompromisedAccountsState.Unauthorized => PrivacyProtectionCompromisedAccountsTileState.Unauthorized,
                CompromisedAccountsState.RegisteringBrineno => PrivacyProtectionCompromisedAccountsTileState.RegisteringBrineno,
                _ => _compromisedAccountsFullFeature.IsAvailable 
                        ? PrivacyProtectionCompromisedAccountsTileState.Full 
                        :  PrivacyProtectionCompromisedAccountsTileState.Free
            };

            // Unlike TileState, the footer ignores feature availability. Blocked, NotAvailable and
            // any other unlisted state all map to the NotAvailable footer.
            FooterState = compromisedAccountsState switch
            {
                CompromisedAccountsState.ManualCheckMode => PrivacyProtectionCompromisedAccountsTileFooterState.ManualCheck,
                CompromisedAccountsState.NotAcceptedBrinenoAgreement => PrivacyProtectionCompromisedAccountsTileFooterState.NotAcceptedBrinenoAgreement,
                CompromisedAccountsState.Unauthorized => PrivacyProtectionCompromisedAccountsTileFooterState.Unauthorized,
                CompromisedAccountsState.RegisteringBrineno => PrivacyProtectionCompromisedAccountsTileFooterState.RegisteringBrineno,
                CompromisedAccountsState.Disabled => PrivacyProtectionCompromisedAccountsTileFooterState.Disabled,
                CompromisedAccountsState.EnabledNone => PrivacyProtectionCompromisedAccountsTileFooterState.EnabledNone,
                CompromisedAccountsState.EnabledSingle => PrivacyProtectionCompromisedAccountsTileFooterState.EnabledSingle,
                CompromisedAccountsState.EnabledMany => PrivacyProtectionCompromisedAccountsTileFooterState.EnabledMany,
                _ => PrivacyProtectionCompromisedAccountsTileFooterState.NotAvailable
            };
            
            // Reads the TileState assigned above, so this must stay after that assignment. Only
            // the RegisteringBrineno and NotAvailable tile states disable the button.
            IsPrimaryButtonEnabled = TileState switch
            {
                PrivacyProtectionCompromisedAccountsTileState.RegisteringBrineno => false,
                PrivacyProtectionCompromisedAccountsTileState.NotAvailable => false,
                _ => true
            };
            
            // The returned list is sorted in place with the comparer before its first element is
            // taken.
            var regularVisibleAccountList = _storageServiceProvider.Value.GetRegularVisibleEmails();
            regularVisibleAccountList.Sort(_accountsDataComparer);
            // When the list is empty, Account becomes the empty string and Count becomes 0.
            Account = regularVisibleAccountList.FirstOrDefault()?.Login ?? string.Empty;
            Count = regularVisibleAccountList.Count;

            Tracer.TraceInformation(
                $"The tile was updated:" +
                $"the {nameof(TileState)} is {TileState}, " +
                $"the {nameof(FooterState)} is {FooterState}, " +
                $"the {nameof(IsPrimaryButtonEnabled)} is {IsPrimaryButtonEnabled}, " +
                $"the {nameof(Account)} is {Account}, " +
                $"the {nameof(Count)} is {Count}.");
        }

        /// <summary>
        /// The update is deferred through InUiAsync instead of setting the bound properties
        /// directly in the context that raised the event.
        /// </summary>
        private void OnCompromisedAccountsStateChangedEvent(CompromisedAccountsState state)
        {
            InUiAsync(() => UpdateCompromisedAccountsStates(state));
        }

        #endregion
    }
}
