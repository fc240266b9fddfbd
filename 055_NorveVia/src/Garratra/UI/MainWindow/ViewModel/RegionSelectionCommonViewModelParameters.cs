/*
 * Carries the panel category that region selection opens on.
 */
using NorveVia.Ksde.UI.Services;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

public sealed class RegionSelectionCommonViewModelParameters(RegionServicePage category)
{
    public RegionServicePage Category { get; } = category;
}
