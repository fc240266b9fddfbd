/*
 * Backs a dialog shown after every total scan task has finished: it holds the scan count to
 * display and has a command that opens the total scan page without starting a scan.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;

public sealed partial class TotalScanStatisticViewModel : InteractionObject
{
    /// <summary>
    /// Set once in the constructor and never refreshed, so it keeps the count from the moment the
    /// dialog was created.
    /// </summary>
    private readonly int _totalScanCount;

    public TotalScanStatisticViewModel(IViewNavigator viewNavigator, int totalScanCount)
    {
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
        _totalScanCount = totalScanCount;
        OpenTotalScanCommand = new DelegateCommand(() =>
        {
            GoToTotalScan();
        });
    }

    public ICommand OpenTotalScanCommand { get; }
    public int TotalScanCount => _totalScanCount;

    private void GoToTotalScan()
    {
        _viewNavigator.ShowTotalScan(false);
    }
}
