/*
 * Drives the remote control detection tile by turning four inputs into one tile status and a
 * found-app count: the feature's blocked flag, the application control setting, the remote control
 * detection setting, and the service's list of found apps. ActivateCore subscribes to the change
 * events of all four sources, and DeactivateCore detaches them, so the tile reacts only while it
 * is active. Every event, and every UpdatePremiumFeatures call, goes through UpdateState, which
 * sets Status on the UI thread. Each change of Status re-queries whether the main button may run,
 * and a click on that button acts on the status at the moment of the click.
 */
namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    using System;
    using System.Linq;
    using System.Windows.Input;

    using NorveVia.Kis.UI.Common.Services.Purchase;
    using NorveVia.Kis.UI.PremiumServices.Services;
    using NorveVia.Kis.UI.RemoteControlDetection.Services;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Feature.Interfaces;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Kis.UI.Services.Tile;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.UI.Shell.Services;
    using ProductFeatures = NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Common.Statistic.UiEventStatistics;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;

    [UiEventStatistics]
    public sealed class PremiumRemoteControlDetectionViewModel :
        PremiumViewModelBase,
        ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Passed to the base constructor and also used to look up the feature whose blocked flag
        /// and state events the tile follows.
        /// </summary>
        public const FeatureId TileFeatureId = FeatureId.RemoteControlDetection;
        public const ProductFeatures.FeatureCardTileType TileType = ProductFeatures.FeatureCardTileType.RemoteControlDetection;

        /// <summary>
        /// Written only through the private setters of Status and Count, so that every change goes
        /// through SetProperty.
        /// </summary>
        private PremiumRemoteControlDetectionTileStatus _status;
        private int _count;

        private readonly DelegateCommand _mainButtonCommand;

        private readonly RemoteControlDetectionSettings _remoteControlDetectionSettings;
        private readonly ProductFeatures.IProductFeature _remoteControlDetectionFeature;
        private readonly NorveVia.UI.Platform.Services.Settings.PragueProfileSettings<NorveVia.Platform.NativeInterop.Structs.CHipsSettings> _applicationControlSettings;
        private readonly IRemoteControlDetectionService _remoteControlDetectionService;
        private readonly ProductUrlProvider _urlProvider;

        public PremiumRemoteControlDetectionViewModel(
            IProductFeaturesProvider productFeaturesProvider,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            ProductFeatures.FeaturePromoModeSelector promoModeSelector,
            IRemoteControlDetectionService remoteControlDetectionService,
            ISettingsManager settingsManager,
            IProductFeaturesProvider featuresProvider,
            ViewNavigator viewNavigator,
            ProductUrlProvider urlProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder)
            : base(TileFeatureId, TileType, "RemoteControlDetection",
                tileVisibilityProviderFactory, promoModeSelector, productFeaturesProvider,
                featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
        {
            // settingsManager and viewNavigator are only checked and are not kept: the two
            // settings objects are taken from settingsManager below, and the navigator is captured
            // by the command lambdas. featuresProvider serves only the feature lookup.
            Guard.ArgumentIsNotNull(featuresProvider);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(viewNavigator);
            _remoteControlDetectionService =
                Guard.EnsureArgumentIsNotNull(remoteControlDetectionService);
            _urlProvider = Guard.EnsureArgumentIsNotNull(urlProvider);
            _remoteControlDetectionSettings = settingsManager.RemoteControlDetectionSettings;
            _remoteControlDetectionFeature = featuresProvider.GetFeatureById(TileFeatureId);
            _applicationControlSettings = settingsManager.ApplicationControlSettings;

            // In Disabled the command only turns the setting on and does not set Status itself. In
            // any other status that CanMainCommand allows, it opens the list of found apps.
            _mainButtonCommand = new DelegateCommand(() =>
            {
                switch (Status)
                {
                    case PremiumRemoteControlDetectionTileStatus.Disabled:
                        _remoteControlDetectionSettings.Enabled = true;
                        Tracer.TraceInformation($"Commit: {_remoteControlDetectionSettings.Enabled}");
                        break;
                    default:
                        viewNavigator.ShowRemoteControlDetectionList();
                        break;
                }
            }, CanMainCommand);
            ShowRemoteControlDetectionSettingsPage = new DelegateCommand(viewNavigator.ShowRemoteControlDetectionSettings);
            ShowApplicationControlSettingsPage = new DelegateCommand(viewNavigator.ShowApplicationControlSettings);
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();

            // The handlers are subscribed before the first UpdateState so that a change arriving
            // in between is not lost. DeactivateCore must remove exactly these four handlers.
            _remoteControlDetectionFeature.AddHandled(RemoteControlDetectionFeatureStateChanged);
            _remoteControlDetectionSettings.Changed += RemoteControlDetectionSettings_Changed;
            _applicationControlSettings.Changed += ApplicationControlSettings_Changed;
            _remoteControlDetectionService.AppListChanged += RemoteControlDetectionServiceOnAppListChanged;
            UpdateState();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();

            _remoteControlDetectionFeature.RemoveHandled(RemoteControlDetectionFeatureStateChanged);
            _remoteControlDetectionSettings.Changed -= RemoteControlDetectionSettings_Changed;
            _applicationControlSettings.Changed -= ApplicationControlSettings_Changed;
            _remoteControlDetectionService.AppListChanged -= RemoteControlDetectionServiceOnAppListChanged;
        }

        public ICommand MainButtonCommand => _mainButtonCommand;

        public ICommand ShowRemoteControlDetectionSettingsPage { get; }

        public ICommand ShowApplicationControlSettingsPage { get; }

        /// <summary>
        /// The premiumFeatures argument is not used; the tile recomputes its status from its own
        /// sources.
        /// </summary>
        public override void UpdatePremiumFeatures(PremiumFeatures premiumFeatures)
        {
            UpdateState();
        }

        public PremiumRemoteControlDetectionTileStatus Status
        {
            get { return _status; }
            private set
            {
                // The callback logs the new status and calls RaiseCanExecuteChanged, so that
                // CanMainCommand is asked again and the main button's enabled state follows the
                // status.
                SetProperty(ref _status, value, () =>
                {
                    Tracer.TraceInformation($"Setting new tile state: {value}");
                    _mainButtonCommand.RaiseCanExecuteChanged();
                });
            }
        }

        public int Count
        {
            get { return _count; }
            private set { SetProperty(ref _count, value); }
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.RemoteControlDetectionLearnMoreLink();
        }

        private void RemoteControlDetectionFeatureStateChanged(object sender, EventArgs eventArgs)
        {
            UpdateState();
        }

        private void RemoteControlDetectionSettings_Changed(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void ApplicationControlSettings_Changed(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void RemoteControlDetectionServiceOnAppListChanged()
        {
            UpdateState();
        }

        private void UpdateState()
        {
            // All inputs are read inside the queued UI action, so the status reflects the values
            // at the time the action runs, not at the time of the triggering event.
            InUiAsync(() =>
            {
                var state = (
                    IsBlocked: _remoteControlDetectionFeature.IsBlocked,
                    ApplicationControlEnabled: _applicationControlSettings.Enabled,
                    RemoteControlDetectionEnabled: _remoteControlDetectionSettings.Enabled);

                Tracer.TraceInformation($"{nameof(UpdateState)}: {state}");

                // The checks run in priority order and the first match wins: blocked, then
                // application control off, then detection off, then found apps. For example,
                // blocked with application control also off gives LicenseExpired when the tile is
                // visible, and Undefined when it is not.
                if (state.IsBlocked)
                {
                    Status = IsVisible ? PremiumRemoteControlDetectionTileStatus.LicenseExpired : PremiumRemoteControlDetectionTileStatus.Undefined;
                    return;
                }

                if (!state.ApplicationControlEnabled)
                {
                    Status = PremiumRemoteControlDetectionTileStatus.ApplicationControlIsTurnedOff;
                    return;
                }

                if (!state.RemoteControlDetectionEnabled)
                {
                    Status = PremiumRemoteControlDetectionTileStatus.Disabled;
                    return;
                }

                // Example: all three checks pass and FoundApps holds 2 entries, so Status becomes
                // EnabledAndAppsFound and Count becomes 2. With no entries the result is
                // EnabledAndClear and Count 0. Count is refreshed only on this path, so in the
                // earlier states it keeps its last value.
                Status = _remoteControlDetectionService.FoundApps.Any()
                    ? PremiumRemoteControlDetectionTileStatus.EnabledAndAppsFound
                    : PremiumRemoteControlDetectionTileStatus.EnabledAndClear;

                Count = _remoteControlDetectionService.FoundApps.Count;
            });
        }

        /// <summary>
        /// Only ApplicationControlIsTurnedOff and LicenseExpired make the main button unavailable;
        /// every other status, including Undefined, keeps it enabled.
        /// </summary>
        private bool CanMainCommand()
        {
            switch (Status)
            {
                case PremiumRemoteControlDetectionTileStatus.ApplicationControlIsTurnedOff:
                case PremiumRemoteControlDetectionTileStatus.LicenseExpired:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Only the main button's command is tagged here; other commands leave the builder
        /// untouched. In Disabled the status is appended as well, which separates the click that
        /// turns detection on from the clicks that open the found-app list.
        /// </summary>
        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            if (ReferenceEquals(command.Command, MainButtonCommand))
            {
                builder.AppendCommand(command);
                if (Status.In(PremiumRemoteControlDetectionTileStatus.Disabled))
                {
                    builder.AppendEnum(Status);
                }
            }
        }
    }
}
