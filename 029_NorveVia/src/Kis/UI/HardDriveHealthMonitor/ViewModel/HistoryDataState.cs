/*
 * States of history data loading: not started, loading, none, ready.
 */
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel;

public enum HistoryDataState
{
    Loading,
    None,
    Ready,
    NotStarted
}
