/*
 * Immutable pair of icon name and scope that a search index can carry and that is copied into its
 * search results.
 */
namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public sealed class IconInfo
    {
        public IconInfo(string iconName, string iconScope)
        {
            IconName = iconName;
            IconScope = iconScope;
        }

        public string IconName { get; }
        public string IconScope { get; }
    }
}
