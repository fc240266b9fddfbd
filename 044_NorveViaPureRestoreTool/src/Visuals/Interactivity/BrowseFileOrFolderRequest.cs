/*
 * A file-system path request whose payload is a BrowseFileOrFolderObject.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
    public sealed class BrowseFileOrFolderRequest : FileSystemPathRequest<BrowseFileOrFolderObject>
    {
    }
}
