/*
 * Closes the generic path request over BrowseFileOrFolderObject, the payload
 * BrowseFileOrFolderAction expects.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.UI.Platform.Services.Interactivity
{
    public sealed class BrowseFileOrFolderRequest : FileSystemPathRequest<BrowseFileOrFolderObject>
    {
    }
}
