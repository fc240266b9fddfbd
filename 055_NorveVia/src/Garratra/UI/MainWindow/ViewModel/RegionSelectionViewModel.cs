/*
 * Offers the unrestricted region list, taking every region the locations provider knows, on top of
 * the shared region selection base. On first load it shows a motivation dialog once: the stored
 * ShowRegionSelectionMotivation flag gates the dialog and is cleared right after the dialog is
 * raised. The same dialog can also be opened at any time through
 * ShowRegionSelectionMotivationCommand, and each raise takes a new interaction object from the
 * injected factory.
 */
using System;
using System.Collections.Generic;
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
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    public sealed class RegionSelectionViewModel : BaseRegionSelectionViewModel
    {
        private readonly UserSettingsStorage _userSettingsStorage;
        /// <summary>
        /// Called on every raise, so each showing of the dialog uses whatever object the factory
        /// returns at that moment.
        /// </summary>
        private readonly Func<RegionsMotivationInteractionObject> _regionsMotivationInteractionObjectFactory;

        /// <summary>
        /// An untyped request, and nothing is read back from it in this class.
        /// </summary>
        public InteractionRequest RegionSelectionMotivationRequest { get; } = new();

        public RegionSelectionViewModel(VpnClientSettingsManager settingsManager, SellingButtonsVisibilityService sellingButtonsVisibilityService,
                                        LocationsInfoProvider locationsInfoProvider, RegionSelectionService regionSelectionService,
                                        RegionPagesService regionPageService, ViewLauncher viewLauncher, LicenseStateService licenseStateService,
                                        IVpnConnectionController controller, VpnConnectionEventsSubscription connectionEventsSubscription,
                                        UserSettingsStorage userSettingsStorage, LicenseCommandFactory licenseCommandFactory,
                                        VpnUsageStatisticsSink vpnUsageStatistics, Func<RegionsMotivationInteractionObject> regionsMotivationInteractionObjectFactory,
                                        UcpService ucpService, KsdeUiEventFactory uiEventFactory, IUiEventSender uiEventSender,
                                        FavoriteLocationsService favoriteLocationsService, UiLocationInfoFactory uiLocationInfoFactory,
                                        VpnStatementProviderWrapper vpnStatementProviderWrapper)
            : base(settingsManager, sellingButtonsVisibilityService, locationsInfoProvider, regionSelectionService, regionPageService, viewLauncher, licenseStateService, controller,
                connectionEventsSubscription, licenseCommandFactory,
                vpnUsageStatistics, ucpService, uiEventFactory, uiEventSender, favoriteLocationsService,
                uiLocationInfoFactory, vpnStatementProviderWrapper
            )
        {
            _userSettingsStorage = userSettingsStorage.EnsureArgumentIsNotNull(nameof(userSettingsStorage));
            _regionsMotivationInteractionObjectFactory = regionsMotivationInteractionObjectFactory.EnsureArgumentIsNotNull(nameof(regionsMotivationInteractionObjectFactory));

            // Lets the user reopen the dialog by hand, and this path leaves the stored flag
            // untouched.
            ShowRegionSelectionMotivationCommand = new DelegateCommand(ShowRegionSelectionMotivationRequest);
        }

        public ICommand ShowRegionSelectionMotivationCommand { get; }

        /// <summary>
        /// No filtering is applied: every region from the provider is offered, unlike in the
        /// streaming and constraint variants.
        /// </summary>
        protected override IEnumerable<UiLocationInfo> GetRegions() => _locationsInfoProvider.AllRegions;

        protected override void OnLoad()
        {
            // Once the dialog has been shown the flag is false, so later loads return here without
            // showing anything.
            if (!_userSettingsStorage.ShowRegionSelectionMotivation)
            {
                return;
            }

            Tracer.TraceInformation("Show region selection motivation on first open of region list");
            ShowRegionSelectionMotivationRequest();
            // Cleared after the request is raised, which makes the automatic showing happen only
            // once.
            _userSettingsStorage.ShowRegionSelectionMotivation = false;
        }

        private void ShowRegionSelectionMotivationRequest()
        {
            // Each call builds a new interaction object through the factory before raising the
            // request.
            RegionSelectionMotivationRequest.Raise(_regionsMotivationInteractionObjectFactory());
        }
    }
}
