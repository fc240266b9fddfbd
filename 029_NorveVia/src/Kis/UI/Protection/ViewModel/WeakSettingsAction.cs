/*
 * Actions on weak settings: scan, view, or stop.
 */
namespace NorveVia.Kis.UI.Protection.ViewModel;

public enum WeakSettingsAction
{
    Scan,
    View,
    Stop
}
