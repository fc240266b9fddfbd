/*
 * Four UI theme choices with fixed values from 0 to 3.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    public enum UiThemeModeType
    {
        Light = 0,
        Dark = 1,
        OS = 2,
        Custom = 3
    }
}
