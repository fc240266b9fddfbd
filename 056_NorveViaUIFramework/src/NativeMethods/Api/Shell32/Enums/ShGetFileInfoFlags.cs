using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// SHGFI: what SHGetFileInfo fills in.
/// </summary>
[Flags]
public enum ShGetFileInfoFlags : uint
{
    SmallIcon = 0x1,
    Pidl = 0x8,
    UseFileAttributes = 0x10,
    Icon = 0x100,
    DisplayName = 0x200,
    TypeName = 0x400,
    Attributes = 0x800,
    ExeType = 0x2000,
    SysIconIndex = 0x4000,
}
