/*
 * Supplies small shell icons for restore tree items. File icons are cached per icon key, which is
 * the extension. Folder icons come from lazily loaded entries for the plain folder, Desktop and My
 * Documents. CoerceItem turns a generic Folder item into one of the concrete folder kinds by
 * comparing its path with the two special folder paths, and retrieval and cache lookups then pick
 * the matching icon. Every loader swallows failures and yields null, and NotifyController posts
 * the item's icon-retrieved callback to the UI thread.
 */
using System.Collections.Concurrent;
using System.Windows.Media;
using NorveVia.Platform.NativeInterop.Eka.FileSystem;
using NorveVia.Pure.RestoreTool.Common.Threading.AsyncField;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Pure.RestoreTool.ViewModel.Icons;

using Environment = System.Environment;

public sealed class RestoreItemIconRetriever : IAsyncFieldRetriever<IIconController, ImageSource>
{
    private readonly ConcurrentDictionary<IconType, Lazy<ImageSource>> _folderIcons = new();
    private readonly ConcurrentDictionary<string, ImageSource> _fileIcons = new();

    public RestoreItemIconRetriever()
    {
        // Folder and UsualFolder share one Lazy instance, so the default folder icon is loaded at
        // most once for both kinds.
        _folderIcons[IconType.Folder] = _folderIcons[IconType.UsualFolder] = new Lazy<ImageSource>(LoadDefaultFolderIcon);
        _folderIcons[IconType.Desktop] = new Lazy<ImageSource>(LoadDesktopFolderIcon);
        _folderIcons[IconType.MyDocuments] = new Lazy<ImageSource>(LoadMyDocumentsFolderIcon);
    }

    public void CoerceItem(IIconController item)
    {
        // Only items still of the generic Folder kind are reclassified; every other kind is left
        // as it is.
        if(item.IconType == IconType.Folder)
        {
            switch (CalculateSpecialFolder(item.IconKey))
            {
               case Environment.SpecialFolder.Desktop:
                   item.IconType = IconType.Desktop;
                   break;
               case Environment.SpecialFolder.MyDocuments:
                   item.IconType = IconType.MyDocuments;
                   break;
               default:
                   item.IconType = IconType.UsualFolder;
                   break;
            }
        }
    }

    public ImageSource? RetrieveValue(IIconController item)
    {
        return item.IconType switch
        {
            IconType.File => _fileIcons.GetOrAdd(item.IconKey, LoadFileIcon),
            IconType.Folder or IconType.UsualFolder or IconType.Desktop or IconType.MyDocuments => _folderIcons[item.IconType].Value,
            _ => null
        };
    }

    public bool TryGetCachedValue(IIconController item, out ImageSource? icon)
    {
        switch(item.IconType)
        {
            case IconType.File:
                return _fileIcons.TryGetValue(item.IconKey, out icon);
            case var type when type == IconType.Folder 
                               || type == IconType.UsualFolder 
                               || type == IconType.Desktop 
                               || type == IconType.MyDocuments:
                {
                    if (!_folderIcons.TryGetValue(type, out var lazy) || 
                        !lazy.IsValueCreated)
                    {
                        icon = null;
                        return false;
                    }

                    icon = lazy.Value;
                    // For the generic Folder kind the icon is handed back but false is returned,
                    // so the item is not reported as settled until it has been coerced; the
                    // concrete folder kinds report true.
                    return type != IconType.Folder;
                }
            // Unknown icon kinds count as cached with no icon, which matches RetrieveValue
            // returning null for them.
            default:
                icon = null;
                return true;
        }
    }

    public void NotifyController(IIconController item)  
    {
        Executers.InUiAsync(item.OnIconRetrieved);
    }

    private Environment.SpecialFolder? CalculateSpecialFolder(string fullPath)
    {
        // Desktop is checked before My Documents, and the first whose path FileSystem.IsSame
        // matches wins; null means an ordinary folder.
        foreach (var specialFolder in (Environment.SpecialFolder[])
                             [
                                 Environment.SpecialFolder.Desktop,
                                 Environment.SpecialFolder.MyDocuments
                             ])
        {
            if (FileSystem.IsSame(Environment.GetFolderPath(specialFolder), fullPath))
            {
                return specialFolder;
            }
        }
        return null;
    }

    /// <summary>
    /// Shell errors become null, and GetOrAdd stores that null too, so a key that failed once is
    /// not tried again.
    /// </summary>
    private static ImageSource? LoadFileIcon(string iconKey)
    {
        try
        {
            return IconRetriever.GetIconForType(iconKey, NativeIconSize.Small);
        }
        catch
        {
            return null;
        }
    }

    private static ImageSource? LoadDefaultFolderIcon()
    {
        try
        {
            return IconRetriever.GetDefaultFolderIcon(NativeIconSize.Small);
        }
        catch
        {
            return null;
        }
    }

    private static ImageSource? LoadDesktopFolderIcon() => LoadSpecialFolderIcon(Environment.SpecialFolder.Desktop);

    private static ImageSource? LoadMyDocumentsFolderIcon() => LoadSpecialFolderIcon(Environment.SpecialFolder.MyDocuments);
    
    /// <summary>
    /// Any failure becomes null, and the Lazy that calls this keeps that null for every later
    /// access.
    /// </summary>
    private static ImageSource? LoadSpecialFolderIcon(Environment.SpecialFolder specialFolder)
    {
        try
        {
            return IconRetriever.GetIconForSpecialFolder(specialFolder, NativeIconSize.Small);
        }
        catch
        {
            return null;
        }
    }
}
