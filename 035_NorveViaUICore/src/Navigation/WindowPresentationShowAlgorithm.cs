/*
 * Three ways to show a window: in front, in front of the active window, or as a dialog.
 */
namespace NorveVia.UI.Core.Navigation;

public enum WindowPresentationShowAlgorithm
{
    ShowWindowInFront,
    ShowWindowInFrontOfActiveWindow,
    ShowDialog,
}
