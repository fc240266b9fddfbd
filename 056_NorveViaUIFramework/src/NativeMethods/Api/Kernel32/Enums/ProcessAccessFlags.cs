using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

/// <summary>
/// Process access rights of OpenProcess.
/// </summary>
[Flags]
public enum ProcessAccessFlags : uint
{
    QueryInformation = 0x400,
}
