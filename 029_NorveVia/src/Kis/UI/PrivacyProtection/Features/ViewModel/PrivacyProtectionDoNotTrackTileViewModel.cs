/*
 * Shows the Do Not Track feature as a privacy-protection tile. Its on/off state reads and writes
 * the DoNotTrackSettings object, which is taken from the settings manager only when the feature is
 * available at construction. While the tile is active, outside promo state and with settings
 * present, it listens to settings changes and feature state changes and re-raises notifications
 * for the enabled flag and the primary-button properties. A separate subscription to the state
 * provider, made in the constructor, forwards State changes whether or not the tile is active.
 * Activation and deactivation are also passed to the statistics view model when it implements
 * IActivationAware.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Common.Help;
using NorveVia.Kis.UI.Common.ViewModel.Icons;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services.Settings;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
    [UiEventStatistics(Send = Send.AllCommands)]
    public sealed class PrivacyProtectionDoNotTrackTileViewModel : PrivacyProtectionTileViewModelBase, IActivationAware
    {
        public const FeatureId TileFeatureId = FeatureId.DoNotTrack;
        public const FeatureCardTileType TileType = FeatureCardTileType.PrivacyProtectionDoNotTrack;
        /// <summary>
        /// Null when the feature was unavailable at construction; every use either checks for null
        /// or goes through a guard.
        /// </summary>
        private readonly DoNotTrackSettings _settingsController;
        private readonly DoNotTrackStateProvider _dntStateProvider;

        public PrivacyProtectionDoNotTrackTileViewModel(
            [NotNull] ISettingsManager settingsManager,
            [NotNull] ViewNavigator viewLauncher,
            [NotNull] ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            [NotNull] FeaturePromoModeSelector promoModeSelector,
            [NotNull] IProductFeaturesProvider productFeaturesProvider,
            [NotNull] IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            [NotNull] PurchaseScenarioHolder purchaseScenarioHolder,
            [NotNull] DoNotTrackStateProvider dntStateProvider,
            [NotNull] DoNotTrackTileStatisticsViewModel statisticsViewModel,
            [NotNull] ProductUrlProvider urlProvider)
            : base(
                PrivacyProtectionSectionKind.General, 
                TileFeatureId, 
                TileType,
                tileVisibilityProviderFactory,
                promoModeSelector,
                productFeaturesProvider,
                featureAvailableTiersProvider,
                viewLauncher, 
                purchaseScenarioHolder,
                urlProvider)
        {
            // Checked but not kept; only its DoNotTrackSettings is read below.
            Guard.ArgumentIsNotNull(settingsManager);
            _dntStateProvider = Guard.EnsureArgumentIsNotNull(dntStateProvider);
            Statistics = Guard.EnsureArgumentIsNotNull(statisticsViewModel);

            // Availability is sampled once, and the field is readonly. If the feature becomes
            // available later, this tile still has no settings and IsEnabled stays false.
            _settingsController = Feature.IsAvailable ? settingsManager.DoNotTrackSettings : null;
            // The handler goes through WeakEventHandler.Wrap, which is given a delegate that
            // detaches it. Unlike the settings handlers, DeactivateCore does not remove it.
            dntStateProvider.StateChanged += WeakEventHandler.Wrap(OnStateChanged, h => dntStateProvider.StateChanged -= h);
        }
        
        public DoNotTrackTileStatisticsViewModel Statistics { get; }

        public override bool IsEnabled
        {
            get
            {
                // Reads false when there are no settings, so an unavailable feature shows as off.
                return _settingsController?.Enabled ?? false;
            }

            set
            {
                // Writing goes through Guard.EnsureIsNotNull, so a write without settings is
                // handled by the guard rather than skipped.
                Guard.EnsureIsNotNull(_settingsController).Enabled = value;
            }
        }

        /// <summary>
        /// Example: not blocked and DNT off gives true; not blocked, DNT on and no promo gives
        /// false; promo state gives true whatever else holds.
        /// </summary>
        public override bool IsPrimaryButtonVisible => (IsPrimaryButtonEnabled && !IsEnabled) || IsInPromoState;

        public override bool IsPrimaryButtonEnabled => !IsBlocked;

        public override string HelpId => KisHelpIds.DoNotTrack;

        public DoNotTrackState State => _dntStateProvider.State;

        public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // Only the primary button command gets the promo flag; the technical id of any other
            // command is left unchanged.
            if (command.Command == PrimaryButtonCommand)
            {
                builder.AppendFlag("IsInPromoState", IsInPromoState);
            }
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.DoNotTrackLearnMoreLink();
        }

        protected override void ActivateCore()
        {
            // DeactivateCore tests this same condition to remove the two handlers it adds here.
            if (!IsInPromoState && _settingsController != null)
            {
                _settingsController.Changed += OnSettingsChanged;
                Feature.StateChanged += OnSettingsChanged;

                // One direct call brings the bound properties up to date with changes made while
                // the tile was inactive.
                OnSettingsChanged(this, EventArgs.Empty);
            }

            (Statistics as IActivationAware)?.Activate();

            // The base runs after this tile's own subscriptions here, whereas the other tiles call
            // the base first.
            base.ActivateCore();
        }

        protected override void DeactivateCore()
        {
            if (!IsInPromoState && _settingsController != null)
            {
                _settingsController.Changed -= OnSettingsChanged;
                Feature.StateChanged -= OnSettingsChanged;
            }

            (Statistics as IActivationAware)?.Deactivate();

            base.DeactivateCore();
        }

        protected override void PrimaryButtonAction()
        {
            // Raised before IsEnabled is set, so the input event comes ahead of the settings
            // write.
            RaiseComponentEnabledByInput();
            IsEnabled = true;
        }
        
        protected override void ShowSettings()
        {
            ViewNavigator.ShowDoNotTrackSettings();
        }

        // ReSharper disable once UnusedParameter.Local
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            Tracer.TraceInformation($"Dnt tile enabled = {IsEnabled}, primary button visible = {IsPrimaryButtonVisible}, enabled = {IsPrimaryButtonEnabled}");

            // Calls the base hook first, then notifies the three properties that depend on the
            // setting.
            OnEnabledChanged();
            RaisePropertyChanged(nameof(IsEnabled));
            RaisePropertyChanged(nameof(IsPrimaryButtonVisible));
            RaisePropertyChanged(nameof(IsPrimaryButtonEnabled));
        }

        /// <summary>
        /// Only State is re-raised; the enabled-related properties come from OnSettingsChanged.
        /// </summary>
        private void OnStateChanged() => RaisePropertyChanged(nameof(State));
    }
}
