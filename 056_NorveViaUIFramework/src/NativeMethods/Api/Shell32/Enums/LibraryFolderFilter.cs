namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// LIBRARYFOLDERFILTER: which folders IShellLibrary.GetFolders returns.
/// </summary>
public enum LibraryFolderFilter
{
    ForceFileSystem = 1,
}
