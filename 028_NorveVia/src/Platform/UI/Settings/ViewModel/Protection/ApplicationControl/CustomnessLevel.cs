/*
 * Three levels with values 0 to 2: None, Descendant, Direct.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public enum CustomnessLevel
    {
        None = 0,
        Descendant = 1,
        Direct = 2
    }
}
