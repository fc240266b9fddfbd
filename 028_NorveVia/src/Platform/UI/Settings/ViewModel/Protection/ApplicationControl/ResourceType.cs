/*
 * Resource kinds; Unknown comes first, so it holds the default value zero.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public enum ResourceType
    {
        Unknown,
        System,
        Application,
        File,
        Registry
    }
}
