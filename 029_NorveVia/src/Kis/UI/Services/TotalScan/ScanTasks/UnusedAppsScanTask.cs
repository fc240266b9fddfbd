/*
 * Drives the unused-apps scan task from the old-programs product service. Five events on that
 * service and on the ignored-programs service all lead to a full recalculation of the state:
 * additions, removals and status changes, plus ignored additions and removals. The task shows
 * Threats while any listed program is not ignored; otherwise it calls HandleFixedProblems and
 * shows Success. Both services are lazy and are created on first use by the subscription methods
 * or by CalculateState. Subscribe and Unsubscribe attach and detach the same handlers, so calls
 * should be paired.
 */
using System;
using System.Linq;

using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.OldPrograms;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Common;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Products;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks;

public sealed class UnusedAppsScanTask : ScanApplicationsTaskBase
{
    private readonly Lazy<PupsProductService> _oldProgramsServiceProvider;
    private readonly Lazy<PupsIgnoredProductService> _ignoredOldProgramsServiceProvider;

    public UnusedAppsScanTask(IProductFeaturesProvider productFeaturesProvider,
                              ITileVisibilityProviderFactory tileVisibilityProviderFactory,
                              OldProgramsScanViewModel oldProgramsScanViewModel,
                              Lazy<PupsProductService> oldProgramsServiceProvider,
                              Lazy<PupsIgnoredProductService> ignoredOldProgramsServiceProvider,
                              FeaturePromoModeSelector promoModeSelector,
                              ITimesProvider timesProvider) :
        base(oldProgramsScanViewModel, TotalScanTaskType.Apps,
            FeatureId.UnusedApps, FeatureCardTileType.TotalScanApps,
            productFeaturesProvider, tileVisibilityProviderFactory, timesProvider, promoModeSelector)
    {
        _oldProgramsServiceProvider = Guard.EnsureArgumentIsNotNull(oldProgramsServiceProvider);
        _ignoredOldProgramsServiceProvider = Guard.EnsureArgumentIsNotNull(ignoredOldProgramsServiceProvider);
    }

    public override void SubscribeToItemsStatusChanged()
    {
        _oldProgramsServiceProvider.Value.ItemRemoved += OnItemsRemoved;
        // Despite its name, OnItemsRemoved also handles additions and status changes; every event
        // recomputes the state from scratch.
        _oldProgramsServiceProvider.Value.ItemAdded += OnItemsRemoved;
        _oldProgramsServiceProvider.Value.ItemStatusChanged += OnItemsRemoved;
        _ignoredOldProgramsServiceProvider.Value.IgnoredItemRemoved += OnItemsRemoved;
        _ignoredOldProgramsServiceProvider.Value.IgnoredItemAdded += OnItemsRemoved;
    }

    public override void UnsubscribeFromItemsStatusChanged()
    {
        _oldProgramsServiceProvider.Value.ItemRemoved -= OnItemsRemoved;
        _oldProgramsServiceProvider.Value.ItemAdded -= OnItemsRemoved;
        _oldProgramsServiceProvider.Value.ItemStatusChanged -= OnItemsRemoved;
        _ignoredOldProgramsServiceProvider.Value.IgnoredItemRemoved -= OnItemsRemoved;
        _ignoredOldProgramsServiceProvider.Value.IgnoredItemAdded -= OnItemsRemoved;
    }

    public override ScanTaskState CalculateState()
    {
        var pupsInfos = _oldProgramsServiceProvider.Value.GetInfos();
        // Example: with three programs, two Ignored and one not, the result is Threats. With all
        // three Ignored, or with an empty list, the result is Success.
        if (pupsInfos.Count > 0 &&
            !pupsInfos.All(info => info.Status == UnwantedProductStatus.Ignored))
        {
            return ScanTaskState.Threats;
        }

        // Runs on every Success result, including when no program was ever listed.
        HandleFixedProblems();
        return ScanTaskState.Success;
    }

    private void OnItemsRemoved(object sender, EventArgs e) => OnItemStatusChanged();

    private void OnItemStatusChanged()
    {
        // Assigned through the base setter, so a recalculation that yields the same state raises
        // no event.
        State = CalculateState();
    }
}
