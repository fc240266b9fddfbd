using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

/// <summary>
/// ACCESS_MASK rights asked of CreateFile and AccessCheck.
/// </summary>
[Flags]
public enum AccessMaskFlags : uint
{
    FILE_WRITE_DATA = 0x2,
    GENERIC_WRITE = 0x40000000,
    GENERIC_READ = 0x80000000,

    GenericRead = GENERIC_READ,
    GenericWrite = GENERIC_WRITE,
    GenericReadWrite = GENERIC_READ | GENERIC_WRITE,
}
