/*
 * Three enable states with fixed values: Enable, Disable and Mixed.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public enum EnableStatus
    {
        Enable = 0,
        Disable = 1,
        Mixed = 2
    }
}
