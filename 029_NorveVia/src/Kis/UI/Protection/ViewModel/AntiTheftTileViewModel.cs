/*
 * Drives the anti-theft feature tile by exposing commands to enable the feature, sign in to an
 * account, open the sell screen, quick tour, settings and a learn-more link. Whether each command
 * can run depends on the promo mode and blocked state from the base tile, and on IsEnabled, which
 * mirrors the settings controller. Activation subscribes to feature-state and settings events and
 * then refreshes once. Deactivation removes those subscriptions. Enabling goes through the consent
 * service, then writes the setting and applies it through an aggregate settings builder.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.Kis.UI.AntiTheft.ViewModel;
using NorveVia.Kis.UI.Common.ResourceProvider;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eventing;
using NorveVia.UI.Framework.Graphics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.Protection.ViewModel
{
    [UiEventStatistics(Send = Send.ForActiveBuildsOnly)]
    public sealed class AntiTheftTileViewModel : TileViewModelBase
    {
        /// <summary>
        /// Cached copy of the controller's IsEnabled setting, written only through
        /// UpdateEnabledStatus.
        /// </summary>
        private bool _isEnabled;

        private readonly DelegateCommand _enable;
        private readonly DelegateCommand _signInToMyK;
        private readonly ShowAntiTheftSettingsCommand _showSettings;
        private readonly ViewNavigator _viewNavigator;
        private readonly AntiTheftSettingsController _settingsController;
        private readonly ISettingsApplier _settingsApplier;
        private readonly AntiTheftConsentService _consentService;
        private readonly Func<QuickTourDialogViewModel> _quickTourDialogViewModelFactory;

        public AntiTheftTileViewModel(
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            ViewNavigator viewNavigator,
            Func<WarningsLocation, AntiTheftWarningsViewModel> warningsFactory,
            AntiTheftConsentService consentService,
            Func<QuickTourDialogViewModel> quickTourDialogViewModelFactory,
            AntiTheftOpenUrlService openUrlService,
            ShowAntiTheftSettingsCommand showAntiTheftSettingsCommand,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider)
            : base(FeatureId.AntiTheft, FeatureCardTileType.AntiTheft, "AntiTheft",
                   tileVisibilityProviderFactory, promoModeSelector, productFeaturesProvider,
                   featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
        {
            // These three arguments are checked but not kept, because the constructor uses them
            // only to take the controller, build Warnings and bind LearnMore.
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(warningsFactory, null, nameof(warningsFactory));
            Guard.ArgumentIsNotNull(openUrlService, null, nameof(openUrlService));

            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, null, nameof(settingsApplier));
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
            // The controller comes from the manager rather than from a parameter, and IsBulkApply
            // is set here before EnableFeature can ever call Apply on it.
            _settingsController = settingsManager.AntiTheftSettings;
            _settingsController.IsBulkApply = true;
            _consentService = Guard.EnsureArgumentIsNotNull(consentService, null, nameof(consentService));
            _quickTourDialogViewModelFactory = Guard.EnsureArgumentIsNotNull(quickTourDialogViewModelFactory, null, nameof(quickTourDialogViewModelFactory));

            // One warnings view model, made for the feature-tile location, lives as long as the
            // tile and follows its activation.
            Warnings = warningsFactory(WarningsLocation.FeatureTile);

            // The sell screen is offered only in the SellFeature promo mode.
            ShowSellScreen = new DelegateCommand(ShowSellScreenImpl, () => PromoMode == FeaturePromoMode.SellFeature);
            // Enabling is possible only outside promo or blocked states and while the setting is
            // off. After the setting turns on, the IsEnabled setter re-queries this predicate so
            // the button disables itself.
            _enable = new DelegateCommand(EnableImpl, () => !IsInAnyPromoModeOrBlocked && !IsEnabled);
            // Sign-in is offered only outside every promo mode and only when the feature is
            // blocked for want of a missing or still-registering account.
            _signInToMyK = new DelegateCommand(SignInToMyKImpl, () => PromoMode == FeaturePromoMode.None && IsBlockedByBrinenoRequirement);
            // Quick tour has no CanExecute predicate and stays available in every state.
            QuickTour = new DelegateCommand(ShowQuickTour);
            _showSettings = Guard.EnsureArgumentIsNotNull(showAntiTheftSettingsCommand, null, nameof(showAntiTheftSettingsCommand));
            LearnMore = new NavigateExternalCommand(openUrlService.OpenLearnMoreLink);
        }

        /// <summary>
        /// Raised by ShowQuickTour with a new dialog view model each time, for the view to display.
        /// </summary>
        public InteractionRequest<QuickTourDialogViewModel> QuickTourRequest { get; } = new();

        /// <summary>
        /// Forwards the consent service's request so the view can show whatever consent dialog the
        /// service raises.
        /// </summary>
        public ConfirmationRequest<AntiTheftConsentDialogViewModel> ConsentRequest => _consentService.Request;

        /// <summary>
        /// Gets a flag indicating whether the feature is enabled.
        /// </summary>
        public bool IsEnabled
        {
            get => _isEnabled;
            // The callback re-evaluates Enable, whose predicate reads IsEnabled.
            private set => SetProperty(ref _isEnabled, value, () => _enable.RaiseCanExecuteChanged());
        }

        /// <summary>
        /// Gets a flag indicating whether the feature is blocked by missing or unregistered My Daldario account.
        /// </summary>
        public bool IsBlockedByBrinenoRequirement => Feature.IsBlockedByMissingBrinenoAccount || Feature.IsBlockedByRegisteringBrinenoAccount;

        public AntiTheftWarningsViewModel Warnings { get; }

        public ICommand ShowSellScreen { get; }

        public ICommand Enable => _enable;

        public ICommand SignInToMyK => _signInToMyK;

        public ICommand QuickTour { get; }

        public ICommand OpenSettings => _showSettings;

        public ICommand LearnMore { get; }

        protected override void ActivateCore()
        {
            base.ActivateCore();

            (Warnings as IActivationAware)?.Activate();
            // The settings command is activated together with the tile and deactivated with it in
            // DeactivateCore.
            _showSettings.Activate();

            // Subscribing first and then calling both refresh methods directly picks up any
            // feature or settings change made while the tile was inactive.
            Feature.StateChanged += OnFeatureStateChanged;
            _settingsController.Changed += OnSettingsChanged;

            OnFeatureStateChanged();
            UpdateEnabledStatus();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();

            (Warnings as IActivationAware)?.Deactivate();
            _showSettings.Deactivate();

            // Removing both handlers stops an inactive tile from reacting to feature and settings
            // events. Each one mirrors a subscription in ActivateCore.
            Feature.StateChanged -= OnFeatureStateChanged;
            _settingsController.Changed -= OnSettingsChanged;
        }

        private void ShowSellScreenImpl()
        {
            Tracer.TraceInformation("Showing SellScreen from AntiTheft tile.");
            // The sell screen opens with an empty purchase scenario, not a feature-specific one.
            _viewNavigator.ShowExtendProtectionPromo(EmptyPurchaseScenario.Instance);
        }

        private void EnableImpl()
        {
            Tracer.TraceInformation("Start AntiTheft enabling from tile.");
            // EnableFeature is passed as a callback, and the consent service decides whether
            // consent must be requested before it runs.
            _consentService.DoWithConsentRequestingIfRequired(EnableFeature);
        }

        private void EnableFeature()
        {
            Tracer.TraceInformation("Enabling AntiTheft.");

            // The lambda changes the settings object it receives and returns it to the controller.
            _settingsController.Apply(s =>
            {
                s.IsEnabled = true;
                return s;
            });

            // After the controller holds the new value, it is added to a fresh aggregate and
            // applied. IsEnabled is not set here and only follows the controller through the
            // Changed subscription.
            _settingsApplier.MakeAggregateBuilder()
                .AddSettings(_settingsController)
                .Build()
                .ApplySettings();
        }

        private void SignInToMyKImpl()
        {
            Tracer.TraceInformation("Start signing in to My Daldario from AntiTheft tile.");
            // Opens the connection chat with default parameters, since no options are set.
            _viewNavigator.ShowUcpConnectionChat(new UcpConnectionChatParameters());
        }

        private void ShowQuickTour()
        {
            Tracer.TraceInformation("Showing AntiTheft quick tour from tile.");
            // The factory is called on each request, so every tour gets its own dialog view model.
            QuickTourRequest.Raise(_quickTourDialogViewModelFactory());
        }

        /// <summary>
        /// These adapters let the parameterless refresh methods serve as event handlers.
        /// </summary>
        private void OnFeatureStateChanged(object sender, EventArgs args) => OnFeatureStateChanged();

        private void OnSettingsChanged(object sender, EventArgs args) => UpdateEnabledStatus();

        private void OnFeatureStateChanged()
        {
            // IsBlocked belongs to the base tile and is re-announced here because feature state
            // can change it.
            RaisePropertyChanged(nameof(IsBlocked));
            RaisePropertyChanged(nameof(IsBlockedByBrinenoRequirement));

            // Both commands' predicates read feature state, so they must be re-queried after each
            // feature change.
            _enable.RaiseCanExecuteChanged();
            _signInToMyK.RaiseCanExecuteChanged();
        }

        private void UpdateEnabledStatus()
        {
            // Reads a fresh settings snapshot; the IsEnabled setter then notifies and re-queries
            // Enable.
            var settings = _settingsController.GetSettings();
            IsEnabled = settings.IsEnabled;
        }
    }
}
