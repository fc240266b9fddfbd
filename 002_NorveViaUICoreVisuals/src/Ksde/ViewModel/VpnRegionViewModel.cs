using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Visuals.Ksde.ViewModel;

/// <summary>
/// Describes model for VPN region.
/// </summary>
public class VpnRegionViewModel : BaseViewModel, IVpnRegionViewModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VpnRegionViewModel"/> class.
    /// </summary>
    /// <param name="region">VPN region.</param>
    /// <param name="isAvailable">Is an availability flag for region.</param>
    /// <param name="isLimitedMode">Is a availability flag for limited mode.</param>
    /// <param name="isVisible">Is a visibility flag for region.</param>
    public VpnRegionViewModel(string region, bool isAvailable, bool isLimitedMode, bool isVisible = true)
    {
        // A null region is rejected before any state is set.
        Guard.ArgumentIsNotNull(region);

        IsAvailable = isAvailable;
        IsVisible = isVisible;
        Region = region;
        // The category is computed once here. All properties are get-only, so a change of limited
        // mode or availability needs a new instance.
        RegionCategory = RegionCategoryProvider.GetRegionCategory(region, isAvailable, isLimitedMode);
    }

    /// <summary>
    /// VPN region.
    /// </summary>
    public string Region { get; }

    /// <inheritdoc/>
    public bool IsAvailable { get; }

    /// <summary>
    /// The availability of region for whole bunch of accounts.
    /// </summary>
    public bool IsVisible { get; }

    /// <inheritdoc/>
    public RegionCategory RegionCategory { get; }
}
