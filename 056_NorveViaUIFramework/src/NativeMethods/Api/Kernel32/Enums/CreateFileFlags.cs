using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

/// <summary>
/// FILE_FLAG_* of CreateFile.
/// </summary>
[Flags]
public enum CreateFileFlags : uint
{
    None = 0,

    /// <summary>FILE_FLAG_OVERLAPPED: the handle is opened for asynchronous I/O.</summary>
    Async = 0x40000000,
}
