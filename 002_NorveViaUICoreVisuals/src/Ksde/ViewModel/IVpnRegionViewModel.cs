using NorveVia.UI.Core.Visuals.Ksde.Services;

namespace NorveVia.UI.Core.Visuals.Ksde.ViewModel;

/// <summary>
/// ВМ с VPN-регионом
/// </summary>
public interface IVpnRegionViewModel
{
    /// <summary>
    /// VPN-регион
    /// </summary>
    string Region { get; }

    /// <summary>
    /// Категория регона
    /// </summary>
    RegionCategory RegionCategory { get; }
}
