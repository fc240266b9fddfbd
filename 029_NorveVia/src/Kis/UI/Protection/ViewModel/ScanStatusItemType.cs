/*
 * Scan item status: in progress, completed, stopped, paused or error.
 */
namespace NorveVia.Kis.UI.Protection.ViewModel;

public enum ScanStatusItemType
{
    InProgress,
    Completed,
    Stopped,
    Paused,
    Error,
}
