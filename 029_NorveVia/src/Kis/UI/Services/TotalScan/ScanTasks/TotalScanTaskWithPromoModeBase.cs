/*
 * Adds a promo-mode branch to starting a task. When the selector says the feature is in promo mode
 * without access, the task shows InProgress briefly and then switches to Info instead of scanning.
 * Otherwise it hands over to the subclass's StartAfterPromoCheck. The feature id and tile type are
 * kept so that the selector can be asked again on every start.
 */
using System.Threading.Tasks;

using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks;

public abstract class TotalScanTaskWithPromoModeBase : TotalScanTaskBase
{
    private readonly FeaturePromoModeSelector _promoModeSelector;
    private readonly ITimesProvider _timesProvider;
    private readonly FeatureId _featureId;
    private readonly FeatureCardTileType _tileType;

    public TotalScanTaskWithPromoModeBase(TotalScanTaskType taskType,
                                          FeatureId featureId,
                                          FeatureCardTileType tileType,
                                          IProductFeaturesProvider productFeaturesProvider,
                                          ITileVisibilityProviderFactory tileVisibilityProviderFactory,
                                          ITimesProvider timesProvider,
                                          FeaturePromoModeSelector promoModeSelector) :
        base(taskType, featureId, tileType,  productFeaturesProvider, tileVisibilityProviderFactory)
    {
        _timesProvider = Guard.EnsureArgumentIsNotNull(timesProvider);
        _promoModeSelector = Guard.EnsureArgumentIsNotNull(promoModeSelector);
        _featureId = featureId;
        _tileType = tileType;
    }

    public override void Start()
    {
        // Evaluated on each Start, so a change in access between runs takes effect on the next
        // start.
        if (IsInPromoMode)
        {
            _tracer.TraceInformation("Task in promo mode, set info state");
            State = ScanTaskState.InProgress;
            // The delay length comes from the UserActionDelay time span. The continuation then
            // assigns Info through the State setter, which raises TaskStateChanged as usual.
            Task.Delay(_timesProvider.GetTimeSpan(TimeId.UserActionDelay))
                .ContinueWith(_ => State = ScanTaskState.Info);
        }
        else
        {
            StartAfterPromoCheck();
        }
    }

    /// <summary>
    /// Holds the subclass's real start logic and is reached only when the task is not in promo
    /// mode.
    /// </summary>
    public abstract void StartAfterPromoCheck();

    protected bool IsInPromoMode => _promoModeSelector.IsPromoModeWithoutAccess(_featureId, _tileType);
}
