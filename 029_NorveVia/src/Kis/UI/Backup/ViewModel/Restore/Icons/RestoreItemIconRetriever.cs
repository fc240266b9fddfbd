/*
 * Supplies icons for restore tree items to the async field loader. CoerceItem first refines a
 * plain Folder item into Desktop, MyDocuments or UsualFolder by comparing its IconKey path with
 * those special folders. RetrieveValue then returns a file icon cached per key, or a folder icon
 * created lazily once per folder type. TryGetCachedValue answers from those caches without loading
 * anything. NotifyController hands the item's callback to the UI executer. An icon load that
 * throws yields null.
 */
using NorveVia.Platform.NativeInterop.Eka.FileSystem;
using NorveVia.UI.Common.Threading.AsyncField;
using NorveVia.UI.Core.Drawing;
using System;
using System.Collections.Concurrent;
using System.Windows.Media;
using FileSystem = NorveVia.Platform.NativeInterop.Eka.FileSystem.FileSystem;

using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

using static System.Environment;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons
{
    public sealed class RestoreItemIconRetriever : IAsyncFieldRetriever<IIconController, ImageSource>
    {
        /// <summary>
        /// Holds one lazy icon per folder type. Folder and UsualFolder share the same Lazy
        /// instance, so the default folder icon is loaded at most once for both.
        /// </summary>
        private readonly ConcurrentDictionary<IconType, Lazy<ImageSource>> _folderIcons = new ConcurrentDictionary<IconType, Lazy<ImageSource>>();
        /// <summary>
        /// File icons are keyed by IconKey, which for FileItemViewModel is the extension, so all
        /// files with one extension share an icon.
        /// </summary>
        private readonly ConcurrentDictionary<string, ImageSource> _fileIcons = new ConcurrentDictionary<string, ImageSource>();

        public RestoreItemIconRetriever()
        {
            _folderIcons[IconType.Folder] = _folderIcons[IconType.UsualFolder] = new Lazy<ImageSource>(LoadDefaultFolderIcon);
            _folderIcons[IconType.Desktop] = new Lazy<ImageSource>(LoadDesktopFolderIcon);
            _folderIcons[IconType.MyDocuments] = new Lazy<ImageSource>(LoadMyDocumentsFolderIcon);
        }

        public void CoerceItem(IIconController item)
        {
            // Only items still marked with the generic Folder type are refined. Any other type,
            // including one already refined, is left unchanged.
            if (item.IconType != IconType.Folder)
            {
                return;
            }
            
            // IconKey must be a path here; FolderItemViewModel and SemiRootItemViewModel return
            // their FullPath.
            var specialType = CalculateSpecialFolder(item.IconKey);
            if (specialType.HasValue)
            {
                switch (specialType.Value)
                {
                    case SpecialFolder.Desktop:
                        item.IconType = IconType.Desktop;
                        break;

                    case SpecialFolder.MyDocuments:
                        item.IconType = IconType.MyDocuments;
                        break;
                }
            }
            else 
            {
                // A folder matching no special folder becomes UsualFolder. It shares the default
                // icon but, unlike Folder, is reported as cached.
                item.IconType = IconType.UsualFolder;
            }
        }

        public ImageSource RetrieveValue(IIconController item)
        {
            switch(item.IconType)
            {
                case IconType.File:
                    // Under concurrency, GetOrAdd may run LoadFileIcon more than once for a key,
                    // but only one result is kept.
                    return _fileIcons.GetOrAdd(item.IconKey, LoadFileIcon);

                case IconType.Folder:
                case IconType.UsualFolder:
                case IconType.Desktop:
                case IconType.MyDocuments:
                    // The constructor registered all four folder types, so this lookup finds an
                    // entry. Value creates the icon on first use.
                    return _folderIcons[item.IconType].Value;

                default:
                    // Root and any other icon type get no icon.
                    return null;
            }
        }

        public Boolean TryGetCachedValue(IIconController item, out ImageSource icon)
        {
            switch (item.IconType)
            {
                case IconType.File:
                    return _fileIcons.TryGetValue(item.IconKey, out icon);

                case IconType.Folder:
                case IconType.UsualFolder:
                case IconType.Desktop:
                case IconType.MyDocuments:
                    // A folder icon counts as cached only once its Lazy has run, so this check
                    // never starts a load.
                    if (_folderIcons.TryGetValue(item.IconType, out var folderIcon) && folderIcon.IsValueCreated)
                    {
                        icon = folderIcon.Value;
                        // for folders - never cache custom folder icons
                        // due to folders are quite common case for foldertree, so usually we have 5-10 folders selected,
                        // so do forget about custom folder icons at all
                        return item.IconType != IconType.Folder;
                    }
                    else
                    {
                        icon = null;
                        return false;
                    }

                default:
                    icon = null;
                    // Types without icons report a hit with a null icon, so no load is started for
                    // them.
                    return true;
            }
        }

        public void NotifyController(IIconController item)
        {
            // Passes item.OnIconRetrieved to Executers.InUiAsync instead of calling it on the
            // current thread.
            Executers.InUiAsync(item.OnIconRetrieved);
        }

        // can softly return Nullable.Empty, if it's not a special folder
        private SpecialFolder? CalculateSpecialFolder(string fullPath)
        {
            // Desktop is tested before MyDocuments. The first folder that FileSystem.IsSame
            // reports as equal to fullPath is returned.
            foreach (var item in new[]
            {
                SpecialFolder.Desktop,
                SpecialFolder.MyDocuments
            })
            {
                if (FileSystem.IsSame(GetFolderPath(item), fullPath))
                {
                    return item;
                }
            }

            return null;
        }

        private static ImageSource LoadFileIcon(String iconKey)
        {
            return LoadIconSafe(() => IconRetriever.GetIconForType(iconKey));
        }

        private static ImageSource LoadDefaultFolderIcon()
        {
            return LoadIconSafe(() => IconRetriever.GetDefaultFolderIcon());
        }

        private static ImageSource LoadDesktopFolderIcon()
        {
            return LoadSpecialFolderIcon(SpecialFolder.Desktop);
        }

        private static ImageSource LoadMyDocumentsFolderIcon()
        {
            return LoadSpecialFolderIcon(SpecialFolder.MyDocuments);
        }

        private static ImageSource LoadSpecialFolderIcon(SpecialFolder specialFolder)
        {
            return LoadIconSafe(() => IconRetriever.GetIconForSpecialFolder(specialFolder));
        }

        /// <summary>
        /// Any exception from the icon source is swallowed and null is returned. That null is still
        /// stored in the file cache or the Lazy, so a failed icon is not retried.
        /// </summary>
        private static ImageSource LoadIconSafe(Func<ImageSource> getIcon)
        {
            try
            {
                return getIcon();
            }
            catch
            {
                // can throw in tfs automation, inside of a PSExec process
                return null;
            }
        }
    }
}
