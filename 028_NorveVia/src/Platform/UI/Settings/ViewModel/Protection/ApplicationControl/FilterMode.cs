/*
 * Filter choice between resources and applications, with values 0 and 1.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public enum FilterMode
    {
        Resources = 0,
        Applications = 1
    }
}
