/*
 * Path object that a browse dialog fills, adding the chosen entry's kind and whether subfolders
 * were included.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
    public sealed class BrowseFileOrFolderObject : FileSystemPathObject
    {
        #region Properties

        public bool IncludeSubfolders { get; set; }

        public FileSystemPathObjectType ObjectType { get; set; }

        #endregion
    }
}
