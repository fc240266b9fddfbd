/*
 * Two display choices, resources or exclusions, with values 0 and 1.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    /// <summary>
    /// view mode.
    /// </summary>
    public enum DisplayMode
    {
        Resources = 0,
        Exclusions = 1
    }
}
