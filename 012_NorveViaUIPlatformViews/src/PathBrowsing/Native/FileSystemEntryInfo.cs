/*
 * Holds one shell item for the path browser: its pidl, its shell file info and full path, and, for
 * folders, the bound IShellFolder used to enumerate its children.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Native
{
    public sealed class FileSystemEntryInfo
    {
        public FileSystemEntryInfo(ComPtr pidl, ShFileInfo fileInfo, string fullPath)
        {
            Pidl = pidl;
            FileInfo = fileInfo;
            FullPath = fullPath;
        }

        /// <summary>
        /// Only this constructor sets IsFolder, and it requires a shell folder, so every folder
        /// entry starts with one.
        /// </summary>
        public FileSystemEntryInfo(ComPtr pidl, ShFileInfo fileInfo, string fullPath, ComObject<IShellFolder> shellFolder) : this(pidl, fileInfo, fullPath)
        {
            Guard.ArgumentIsNotNull(shellFolder);
            ShellFolder = shellFolder;
            IsFolder = true;
        }

        public ShFileInfo FileInfo { get; private set; }

        public ComPtr Pidl {get;  private set; }
        
        public string FullPath { get; private set; }

        public bool IsFolder { get; private set; }

        /// <summary>
        /// Kept settable so FileSystemEntryInfoProvider.RebindShellFolder can replace it.
        /// </summary>
        public ComObject<IShellFolder> ShellFolder { get; set; }
    }
}
