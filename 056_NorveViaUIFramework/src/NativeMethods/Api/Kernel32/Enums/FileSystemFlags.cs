using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

/// <summary>
/// File system flags that GetVolumeInformation reports.
/// </summary>
[Flags]
public enum FileSystemFlags : uint
{
    FILE_PERSISTENT_ACLS = 0x8,
}
