/*
 * Interaction payload for BrowseFileOrFolderAction that adds the include-subfolders flag and the
 * chosen object type to the inherited path data.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.UI.Platform.Services.Interactivity
{
    public sealed class BrowseFileOrFolderObject : FileSystemPathObject
    {
        public bool IncludeSubfolders { get; set; }
        public FileSystemPathObjectType ObjectType { get; set; }
    }
}
