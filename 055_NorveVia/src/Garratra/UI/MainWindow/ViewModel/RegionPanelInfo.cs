using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Framework.Mvvm;
using System;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

/// <summary>
/// Region panel presentation and state
/// </summary>
public sealed class RegionPanelInfo : BaseViewModel
{
    /// <summary>
    /// Current panel type
    /// </summary>
    public RegionServicePage PanelType { get; set; }

    /// <summary>
    /// Visibility of panel in GetVisiblePanels implementation
    /// </summary>
    public bool IsVisible { get; set; } = true;

    /// <summary>
    /// Action that will be called for take the region count when needed
    /// </summary>
    public Func<int>? RegionCountGetter { get; set; }

    /// <summary>
    /// Count of regions for panels list
    /// </summary>
    public int RegionCount => RegionCountGetter?.Invoke() ?? 0;
}
