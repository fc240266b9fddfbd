/*
 * Lists scope display modes with fixed values 0 to 2; ShowPath is the default.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    public enum ShowScopeType
    {
        ShowPath = 0,
        ShowTypeEditable = 1,
        ShowTypePreset = 2,
    }
}
