using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// FILEOP_FLAGS (FOF_*) of SHFileOperation.
/// </summary>
[Flags]
public enum ShFileOperationFlags : ushort
{
    FOF_MULTIDESTFILES = 0x1,
    FOF_ALLOWUNDO = 0x40,
    FOF_NOCONFIRMMKDIR = 0x200,
    FOF_NO_CONNECTED_ELEMENTS = 0x2000,
}
