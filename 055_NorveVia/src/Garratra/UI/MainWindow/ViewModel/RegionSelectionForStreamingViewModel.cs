/*
 * Runs a region picker limited to streaming. The user first picks a streaming service in one
 * dialog, then picks one of that service's locations in a second dialog, and can then connect to
 * or favorite that single location. Each dialog's view model comes from an injected factory that
 * receives a confirm callback. The callback reads the choice back from the interaction request's
 * InteractionObject and raises change notifications for the bound properties. The chosen location
 * is marked selected when it matches the region derived from the selection service and the current
 * connection. Clicks on the connect command get optimal-connect statistics added through the
 * command-click modifier interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// The attribute marks the view model for UI event statistics, and
    /// IUiEventModifierForCommandClick lets it fill the event builder for a clicked command.
    /// </summary>
    [UiEventStatistics]
    public sealed class RegionSelectionForStreamingViewModel : BaseRegionSelectionViewModel,
        IUiEventModifierForCommandClick
    {
        private readonly UserSettingsStorage _userSettingsStorage;
        private readonly UiLocationInfoFactory _uiLocationInfoFactory;
        /// <summary>
        /// Builds the service dialog's view model from the callback to run on confirmation;
        /// SelectStreamingServiceDialog passes ConfirmedStreamingService.
        /// </summary>
        private readonly Func<Action, ChoiseStreamingServersViewModel> _getChoiseServersViewModel;
        /// <summary>
        /// Builds the location dialog's view model from the regions to list and a confirm callback;
        /// SelectServiceLocationsDialog passes RegionsToDisplay and ConfirmedStreamingLocations.
        /// </summary>
        private readonly Func<BulkObservableCollection<RegionViewModel>, Action, ChoiseStreamingLocationsViewModel> _getChoiseLocationsViewModel;

        /// <summary>
        /// Raised with a newly built view model each time the service dialog opens, and its
        /// InteractionObject is read back in ConfirmedStreamingService.
        /// </summary>
        public InteractionRequest<ChoiseStreamingServersViewModel> ChoiseStreamingServersInteractionRequest { get; } =
            new();

        public InteractionRequest<ChoiseStreamingLocationsViewModel> ChoiseStreamingLocationsInteractionRequest { get; } = new();


        public RegionSelectionForStreamingViewModel(VpnClientSettingsManager settingsManager, SellingButtonsVisibilityService sellingButtonsVisibilityService,
            LocationsInfoProvider locationsInfoProvider, RegionSelectionService regionSelectionService,
            RegionPagesService regionPageService, ViewLauncher viewLauncher, LicenseStateService licenseStateService,
            IVpnConnectionController controller, VpnConnectionEventsSubscription connectionEventsSubscription,
            UserSettingsStorage userSettingsStorage, LicenseCommandFactory licenseCommandFactory,
            VpnUsageStatisticsSink vpnUsageStatistics, UcpService ucpService,
            KsdeUiEventFactory uiEventFactory, IUiEventSender uiEventSender,
            FavoriteLocationsService favoriteLocationsService, UiLocationInfoFactory uiLocationInfoFactory,
            VpnStatementProviderWrapper vpnStatementProviderWrapper,
            Func<Action, ChoiseStreamingServersViewModel> getChoiseServersViewModel,
            Func<BulkObservableCollection<RegionViewModel>, Action, ChoiseStreamingLocationsViewModel> getChoiseLocationsViewModel)
            : base(settingsManager, sellingButtonsVisibilityService, locationsInfoProvider, regionSelectionService, regionPageService, viewLauncher, licenseStateService,
                controller, connectionEventsSubscription, licenseCommandFactory,
                vpnUsageStatistics, ucpService, uiEventFactory, uiEventSender, favoriteLocationsService,
                uiLocationInfoFactory, vpnStatementProviderWrapper
            )
        {
            _userSettingsStorage = userSettingsStorage.EnsureArgumentIsNotNull(nameof(userSettingsStorage));
            _uiLocationInfoFactory = uiLocationInfoFactory.EnsureArgumentIsNotNull(nameof(uiLocationInfoFactory));
            _getChoiseServersViewModel = getChoiseServersViewModel.EnsureArgumentIsNotNull(nameof(getChoiseServersViewModel));
            _getChoiseLocationsViewModel = getChoiseLocationsViewModel.EnsureArgumentIsNotNull(nameof(getChoiseLocationsViewModel));

            // Both help commands open a help topic looked up by key and differ only in that key.
            ShowRegionSelectionHelpCommand =
                new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("RegionSelection")));

            ShowRegionSelectionConstraintsHelpCommand =
                new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("RegionSelectionConstraints")));

            // The two dialog commands only open a dialog, and the confirm callbacks apply the
            // user's choice later.
            ChoiseServersCommand = new DelegateCommand(SelectStreamingServiceDialog);

            ChoiseRegionLocationCommand = new DelegateCommand(SelectServiceLocationsDialog);

            ConnectCommand = new DelegateCommand(OnConnect);
            FavoriteCommand = new DelegateCommand(OnFavorite);
        }

        public ICommand ShowRegionSelectionHelpCommand { get; }
        public ICommand ShowRegionSelectionConstraintsHelpCommand { get; }
        public ICommand ChoiseServersCommand { get; }
        public ICommand ChoiseRegionLocationCommand { get; }

        /// <summary>
        /// ModifyCommandClickEvent recognizes this exact instance by reference when it adds the
        /// connect details.
        /// </summary>
        [UiEventStatisticsCommand(StatisticsFeature = UiStatisticsFeature.VPNConnection)]
        public ICommand ConnectCommand { get; }
        public ICommand FavoriteCommand { get; }

        /// <summary>
        /// Null until the user confirms a service, and IsStreamingServiceSelected and GetRegions
        /// both depend on it.
        /// </summary>
        public StreamingServiceViewModel ChoiseStreamingServers { get; set; }
        /// <summary>
        /// Null until a location is confirmed; it is also set to null when a new service is
        /// confirmed and no matching location is found.
        /// </summary>
        public RegionViewModel ChoiseStreamingLocations { get; set; }

        public bool IsStreamingServiceSelected => ChoiseStreamingServers != null;

        public bool IsStreamingLocationsSelected => ChoiseStreamingLocations != null;

        /// <summary>
        /// The &amp;&amp; short-circuit keeps the region from being dereferenced when no location
        /// is chosen.
        /// </summary>
        public bool IsFavorite => IsStreamingLocationsSelected && ChoiseStreamingLocations.UiRegion.IsFavorite;

        /// <summary>
        /// Only the chosen service's locations are offered, and with no service the sequence is
        /// empty.
        /// </summary>
        protected override IEnumerable<UiLocationInfo> GetRegions()
            => IsStreamingServiceSelected ? ChoiseStreamingServers.Locations : Enumerable.Empty<UiLocationInfo>();

        protected override void PopulateRegions()
        {
            // Base population and selection marking run only once a service is chosen, but all
            // five notifications below fire either way, so bindings re-read the current state.
            if (IsStreamingServiceSelected)
            {
                base.PopulateRegions();
                SetSelectedRegion();
            }

            RaisePropertyChanged(nameof(ChoiseStreamingServers));
            RaisePropertyChanged(nameof(ChoiseStreamingLocations));
            RaisePropertyChanged(nameof(IsFavorite));
            RaisePropertyChanged(nameof(IsStreamingServiceSelected));
            RaisePropertyChanged(nameof(IsStreamingLocationsSelected));
        }

        protected override bool IsHintVisibleInternal()
        {
            // Reads the stored flag for the streaming promo hint; CloseHint sets it to false.
            return _userSettingsStorage.ShouldShowPromoHintRegionSelectionForStreaming;
        }

        protected override void CloseHint()
        {
            // The flag is cleared before the base close, so IsHintVisibleInternal reports false
            // from then on.
            _userSettingsStorage.ShouldShowPromoHintRegionSelectionForStreaming = false;
            base.CloseHint();
        }

        /// <summary>
        /// Decides which region counts as selected. That is the service's choice when
        /// auto-selection is on or there is no connection, and otherwise the region actually
        /// connected to.
        /// </summary>
        private UiLocationInfo GetSelectedRegionFromService()
        {
            // Built up front but returned only in the connected case, where it carries the
            // connected region.
            var defaultRegion = _uiLocationInfoFactory.CreateDefault(false);

            if (_regionSelectionService.IsAutoRegionSelected || !IsConnected)
            {
                return _regionSelectionService.SelectedRegion;
            }

            defaultRegion.LocationInfo.Location = ConnectionRegion;

            // Uses an ordinal, case-sensitive string comparison. For example, when connected to X
            // while the service holds Y, the default entry with location X is returned instead of
            // Y.
            return _regionSelectionService.SelectedRegion.LocationInfo.Location == ConnectionRegion
               ? _regionSelectionService.SelectedRegion
               : defaultRegion;
        }

        private void SetSelectedRegion()
        {
            if (!IsStreamingLocationsSelected)
                return;

            var selectedRegion = GetSelectedRegionFromService();

            // Selected only when both the location and the purpose id match, ignoring case, so the
            // same location under a different purpose stays unselected.
            ChoiseStreamingLocations.IsSelected = ChoiseStreamingLocations.UiRegion.LocationInfo.Location.Equals(selectedRegion.LocationInfo.Location, StringComparison.OrdinalIgnoreCase) &&
                ChoiseStreamingLocations.UiRegion.Purpose.Id.Equals(selectedRegion.Purpose.Id, StringComparison.OrdinalIgnoreCase);
        }

        private void OnConnect()
        {
            // Delegates to the chosen region's own connect command and passes that region as the
            // parameter.
            ChoiseStreamingLocations.TryConnectCommand.Execute(ChoiseStreamingLocations);
        }

        private void OnFavorite()
        {
            if (!IsStreamingLocationsSelected)
            {
                // Without a chosen location there is no region to favorite, so the click is logged
                // and ignored.
                Tracer.TraceError("RegionSelectionForStreamingViewModel:OnFavorite:region does n't choicen");
                return;
            }

            ChoiseStreamingLocations.TryFavoriteCommand.Execute(null);
            // The favorite flag lives on the region, so IsFavorite must be raised again after the
            // region's command runs.
            RaisePropertyChanged(nameof(IsFavorite));
        }

        private void ConfirmedStreamingService()
        {
            // Reads the choice from the interaction object raised in SelectStreamingServiceDialog,
            // so this callback relies on that dialog having been raised first.
            ChoiseStreamingServers = ChoiseStreamingServersInteractionRequest.InteractionObject.ChoiseStreamingServers;
            Tracer.TraceInformation($"Streaming service was chosen. New streaming service is: {ChoiseStreamingServers.Purpose}.");

            // PopulateRegions runs before RegionsToDisplay is read below, and it sees the new
            // service through GetRegions.
            PopulateRegions();

            ChoiseStreamingLocations =
                TrySelectSameLocationAfterStreamingServiceChangeOrUseDefault(
                    ChoiseStreamingLocations, ChoiseStreamingServers, RegionsToDisplay);

            // Raised again because ChoiseStreamingLocations changed after PopulateRegions sent its
            // own notifications.
            RaisePropertyChanged(nameof(ChoiseStreamingServers));
            RaisePropertyChanged(nameof(ChoiseStreamingLocations));
            RaisePropertyChanged(nameof(IsFavorite));
            RaisePropertyChanged(nameof(IsStreamingServiceSelected));
            RaisePropertyChanged(nameof(IsStreamingLocationsSelected));
        }

        private void ConfirmedStreamingLocations()
        {
            // Takes the location picked in the dialog raised by SelectServiceLocationsDialog.
            ChoiseStreamingLocations = ChoiseStreamingLocationsInteractionRequest.InteractionObject.ChoiseStreamingLocations;

            RaisePropertyChanged(nameof(ChoiseStreamingLocations));
            RaisePropertyChanged(nameof(IsStreamingLocationsSelected));
            RaisePropertyChanged(nameof(IsFavorite));
        }

        private void SelectStreamingServiceDialog()
        {
            ChoiseStreamingServersInteractionRequest.Raise(_getChoiseServersViewModel(ConfirmedStreamingService));
        }

        private void SelectServiceLocationsDialog()
        {
            // The location dialog receives the current RegionsToDisplay, so it lists whatever the
            // last population produced.
            ChoiseStreamingLocationsInteractionRequest.Raise(_getChoiseLocationsViewModel(RegionsToDisplay, ConfirmedStreamingLocations));
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // The reference comparison picks out only ConnectCommand, and clicks on other commands
            // leave the builder unchanged.
            if (ReferenceEquals(command.Command, ConnectCommand))
            {
                FillConnectActionBuilder(builder);
            }
        }

        private void FillConnectActionBuilder(UiEventBuilder builder)
        {
            var uiRegion = ChoiseStreamingLocations.UiRegion;

            // Tags the event as an optimal-connect action in the Garratra group. It carries the
            // chosen location, the purpose as text and the provider from the accepted statement.
            builder.SetGroup(EventGroup.Garratra)
                .SetAction(EventAction.VpnOptimalConnect)
                .SetData(new OptimalVpnStatisticsData
                {
                    Location = uiRegion.LocationInfo.Location,
                    Category = uiRegion.Purpose.ToString(),
                    VpnProvider = GetVpnProviderByAcceptedStatement()
                })
                .SetFeature(UiStatisticsFeature.VPNConnection);
        }

        /// <summary>
        /// Keeps the user's location across a service change when the new scope lists it. It
        /// returns null when there is no previous location, no new service or no regions, when the
        /// optimal-locations lookup fails, or when nothing matches.
        /// </summary>
        private RegionViewModel TrySelectSameLocationAfterStreamingServiceChangeOrUseDefault(RegionViewModel oldLocation,
            StreamingServiceViewModel newService, IEnumerable<RegionViewModel> regionsScope)
        {
            if (oldLocation != null && newService != null && regionsScope.Any())
            {
                IList<UiLocationInfo> defaultLocations = new List<UiLocationInfo>();
                // Matching goes ahead only when optimal locations exist for the new service's
                // purpose.
                if (_locationsInfoProvider.TryGetOptimalLocations(newService.Purpose, out defaultLocations))
                {
                    // Matches by location alone, ignoring case. For example, an old location X
                    // matches the first region in scope whose location is X or x, whatever its
                    // purpose.
                    var sameLocation =
                        regionsScope.FirstOrDefault(r =>
                            string.Equals(r.UiRegion.LocationInfo.Location, oldLocation.UiRegion.LocationInfo.Location,
                                StringComparison.OrdinalIgnoreCase));

                    return sameLocation;
                }
            }

            return null;
        }
    }
}
