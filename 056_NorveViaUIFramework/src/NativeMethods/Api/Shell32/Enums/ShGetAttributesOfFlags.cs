using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// SFGAO: attributes of a shell item.
/// </summary>
[Flags]
public enum ShGetAttributesOfFlags : uint
{
    Hidden = 0x00080000,
    Stream = 0x00400000,
    FileSysAncestor = 0x10000000,
    Folder = 0x20000000,
    FileSystem = 0x40000000,

    /// <summary>Other names of FileSysAncestor and FileSystem.</summary>
    FileSystemAncestor = FileSysAncestor,
    Filesystem = FileSystem,
}
