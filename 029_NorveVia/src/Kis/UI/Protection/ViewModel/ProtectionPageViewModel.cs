/*
 * Drives the protection page: on activation it builds the tile view models for two groups through
 * a factory, and on deactivation it hands those collections back to the factory. While tiles are
 * created, each one can turn off the sales-pitches banner's all-in-promo flag. Navigating to the
 * page may raise a one-time highlight of sales pitches. That happens only when the region context
 * does not suppress it, the product type allows sales pitches, and a persisted user flag is still
 * set. The sales-pitches command sends a click statistic before it navigates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Migration.ViewModel.Factories;
using NorveVia.Kis.UI.Protection.Service;
using NorveVia.Kis.UI.Protection.View;
using NorveVia.Kis.UI.Services.Factories;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Common;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using Prism.Regions;

namespace NorveVia.Kis.UI.Protection.ViewModel
{
    [UiEventStatistics(Send = Send.All)]
    public sealed class ProtectionPageViewModel : BaseViewModel, IActivationAware, INavigationAware
    {
        /// <summary>
        /// The constant's value is its own name, and the constructor uses it as the parameter key
        /// it looks up in the region context.
        /// </summary>
        public const string SuppressSalesPitchesPromo = $"{nameof(SuppressSalesPitchesPromo)}";

        private static readonly ComponentTracer _tracer = ComponentTracer.Get(nameof(Protection));
        private readonly ProtectionPageTilesMapper _protectionPageTilesMapper;
        private readonly TileViewModelFactoryBase<ITileViewModel> _tilesViewModelFactory;
        private readonly IUserPersistenceStorage _userPersistenceStorage;
        private readonly KisUiEventFactory _kisUiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        /// <summary>
        /// Set once in the constructor from the region context, so later changes to that context do
        /// not affect this instance.
        /// </summary>
        private readonly bool _needToHideSalesPitches;

        public InteractionRequest HighlightSalesPitchesRequest { get; } = new();

        public ObservableCollection<ITileViewModel> GeneralTiles { get; } = new();

        public BulkObservableCollection<ITileViewModel> TroubleshootTiles { get; } = new();

        public ProtectionPageViewModel(ProtectionPageTilesMapper protectionPageTilesMapper, IKisViewNavigator viewNavigator, ProtectionLevelViewModel protectionLevelViewModel,
            ExtendProtectionPromoViewModelFactory extendProtectionPromoViewModelFactory, TileViewModelFactoryBase<ITileViewModel> statusBarFactory,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory, IUserPersistenceStorage userPersistenceStorage, ProductType productType, KisUiEventFactory kisUiEventFactory,
            IUiEventSender uiEventSender, RegionContextParametersRetriever regionContextParametersRetriever)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(protectionLevelViewModel);
            Guard.ArgumentIsNotNull(extendProtectionPromoViewModelFactory);
            Guard.ArgumentIsNotNull(statusBarFactory);
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory);
            Guard.ArgumentIsNotNull(protectionPageTilesMapper);
            Guard.ArgumentIsNotNull(regionContextParametersRetriever);

            _userPersistenceStorage = Guard.EnsureArgumentIsNotNull(userPersistenceStorage);
            _kisUiEventFactory = Guard.EnsureArgumentIsNotNull(kisUiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.LICENSE);
            ProtectionLevelViewModel = protectionLevelViewModel;
            ExtendProtectionBanner = extendProtectionPromoViewModelFactory
                .CreateAggregatedItemPromoBanner(ExtendProtectionPromoType.SalesPitches);
            _protectionPageTilesMapper = protectionPageTilesMapper;
            _tilesViewModelFactory = statusBarFactory;

            ShowReportsCommand = new DelegateCommand(() => viewNavigator.ShowReports());
            ShowQuarantineCommand = new DelegateCommand(() => viewNavigator.ShowQuarantinePanel());
            ShowSalesPitchesCommand = new DelegateCommand(() =>
            {
                SendNavigationToSalesPitchesPageStatistics();
                viewNavigator.ShowSalesPitchesPage();
            });

            // Sales pitches are reachable only for standard, SaaS or SRK_Standard product types,
            // and HighlightSalesPitchesIfNeed also checks this flag.
            CanNavigateToSalesPitches = productType.IsStandard() || productType.IsSaas() || productType == ProductType.SRK_Standard;
            _needToHideSalesPitches = regionContextParametersRetriever.TryExtractParameter(SuppressSalesPitchesPromo, false);
        }

        public ProtectionLevelViewModel ProtectionLevelViewModel { get; }
        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }
        public ExtendProtectionPromoAggregatedViewModel ExtendProtectionBanner { get; }
        public ICommand ShowReportsCommand { get; }
        public ICommand ShowQuarantineCommand { get; }
        public ICommand ShowSalesPitchesCommand { get; }
        public bool CanNavigateToSalesPitches { get; init; }
        public void Activate()
        {
            // Each tile-type list from the mapper is paired with the collection that receives its
            // tiles, general first and troubleshoot second.
            foreach (var pair in new (List<Type> types, ObservableCollection<ITileViewModel> collection)[]
                     {
                         (_protectionPageTilesMapper.GeneralTilesTypes, GeneralTiles),
                         (_protectionPageTilesMapper.TroubleshootTilesTypes, TroubleshootTiles)
                     })
            {
                var (types, tiles) = pair;
                for (var i = 0; i < types.Count; i++)
                {
                    var tileType = types[i];
                    // The loop index goes to the factory with the target collection, and the
                    // returned task is not awaited, so Activate returns before the tiles exist.
                    _tilesViewModelFactory.CreateAndActivateAsync(tileType, tiles, i, tile =>
                    {
                        // The &= can only clear the banner flag and never sets it back to true
                        // here. For example, tiles reporting true, false, true leave it false. The
                        // flag also starts from whatever value the banner already held.
                        ExtendProtectionBanner.IsAllTilesInPromoMode &= tile.IsInPromoState;
                    });
                }
            }
        }

        public void Deactivate()
        {
            // The pending highlight interaction is closed first, so it does not stay open for a
            // page that is no longer active.
            HighlightSalesPitchesRequest.Close();

            // Both collections are passed as lambdas and neither call is awaited, so deactivation
            // of the two groups is started but not waited for.
            _tilesViewModelFactory.DeactivateAsync(() => GeneralTiles);
            _tilesViewModelFactory.DeactivateAsync(() => TroubleshootTiles);
        }

        public void OnNavigatedTo(NavigationContext context)
        {
            // The check runs on every navigation to the page, but it can succeed only while the
            // persisted flag is still true.
            HighlightSalesPitchesIfNeed();
        }

        public void OnNavigatedFrom(NavigationContext context)
        {
        }

        /// <summary>
        /// Returning true makes navigation always reuse this instance instead of creating a new
        /// view model.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        private void SendNavigationToSalesPitchesPageStatistics()
        {
            _tracer.TraceInformation("Send click event for navigation to sales pitches page");

            // The click event describes ShowSalesPitchesCommand on this view model and is sent
            // under the PromoHub statistics feature.
            var clickInfo = new CommandInfo(ShowSalesPitchesCommand, nameof(ShowSalesPitchesCommand), this);
            var uiEvent = _kisUiEventFactory.CreateClickEvent(clickInfo, UiStatisticsFeature.PromoHub);
            _uiEventSender.Send(uiEvent);
        }

        private void HighlightSalesPitchesIfNeed()
        {
            // All three conditions must hold, and the persisted flag is read last, only when the
            // first two pass.
            var needToHighlight =  !_needToHideSalesPitches 
                                   && CanNavigateToSalesPitches
                                   && _userPersistenceStorage.NeedToHighlightSalesPitches;
            _tracer.TraceInformation($"Need to highlight sales pitches = {needToHighlight}");

            if (needToHighlight)
            {
                _tracer.TraceInformation($"Sales pitches highlighted.");
                // The stored flag is cleared before the request is raised, so the highlight is
                // shown once per stored flag and not again on later navigations.
                _userPersistenceStorage.NeedToHighlightSalesPitches = false;
                HighlightSalesPitchesRequest.Raise();
            }
        }
    }
}
