using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// SHCONTF: which items IShellFolder.EnumObjects lists.
/// </summary>
[Flags]
public enum ShContentFolderFlags : uint
{
    IncludeFolders = 0x20,
    NonFolders = 0x40,
    IncludeHidden = 0x80,

    /// <summary>Other names of NonFolders.</summary>
    IncludeItems = NonFolders,
    IncludeFiles = NonFolders,
}
