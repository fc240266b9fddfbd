using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;

public sealed partial class TotalScanStatisticViewModel
{
    private readonly IViewNavigator _viewNavigator;
}
