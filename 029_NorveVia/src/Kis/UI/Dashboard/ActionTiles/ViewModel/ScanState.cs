/*
 * Outcomes a scan tile can show, with Ok as the zero default.
 */
namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;

public enum ScanState
{
    Ok = 0,
    ThreatsNotManaged,
    Failed
}
