namespace NorveVia.UI.Core.Visuals.Ksde.Services;

/// <summary>
/// The service class providing region categorization logic based on region value.
/// </summary>
public static class RegionCategoryProvider
{
    /// <summary>
    /// The default region value.
    /// </summary>
    public const string DefaultRegion = "";

    /// <summary>
    /// Gets a category of the region for display purposes.
    /// </summary>
    /// <param name="region">The string value of the region.</param>
    /// <param name="isAvailable">The availability of region for this specific account.</param>
    /// <param name="isLimitedMode">Is account in the limited mode or not.</param>
    /// <returns>The category of the provided region.</returns>
    public static RegionCategory GetRegionCategory(string region, bool isAvailable, bool isLimitedMode)
    {
        // Any non-default region is Specific whatever the account state. Availability matters only
        // for the default region in limited mode.
        if (region != DefaultRegion)
        {
            return RegionCategory.Specific;
        }

        if (!isLimitedMode)
        {
            return RegionCategory.Fastest;
        }

        // For the default region: not limited gives Fastest, limited and available gives Free, and
        // limited and unavailable gives FastestPremium.
        return isAvailable ? RegionCategory.Free : RegionCategory.FastestPremium;
    }

    /// <summary>
    /// Gets a category of the region for display purposes in multihop or not multihop situations.
    /// </summary>
    /// <param name="region">The string value of the region.</param>
    /// <returns>The category of the provided region for multihop mode.</returns>
    public static RegionCategory GetMultihopRegionCategory(string region) =>
        region == DefaultRegion ? RegionCategory.OptimalForMultihop : RegionCategory.Specific;

    /// <summary>
    /// Gets a category of the region for display purposes in connection state in multihop not multihop situations.
    /// </summary>
    /// <param name="isOptimalRegion">The availability of optimal region.</param>
    /// <param name="isLimitedMode">Is account in the limited mode or not.</param>
    /// <returns>The category of the provided region for multihop mode.</returns>
    public static RegionCategory GetConnectionRegionCategory(bool isOptimalRegion, bool isLimitedMode)
    {
        // Unlike GetRegionCategory, this never returns FastestPremium. An optimal region is Free
        // in limited mode and Fastest otherwise.
        return isOptimalRegion
            ? (isLimitedMode ? RegionCategory.Free : RegionCategory.Fastest)
            : RegionCategory.Specific;
    }
}
