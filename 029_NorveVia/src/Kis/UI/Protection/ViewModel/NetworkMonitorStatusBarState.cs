/*
 * Network monitor status bar: running, disabled, or blocked.
 */
namespace NorveVia.Kis.UI.Protection.ViewModel;

public enum NetworkMonitorStatusBarState
{
    Running,
    Disabled,
    Blocked
}
