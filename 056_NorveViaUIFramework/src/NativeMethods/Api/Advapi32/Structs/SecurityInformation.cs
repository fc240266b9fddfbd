using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Structs;

/// <summary>
/// SECURITY_INFORMATION: the parts of a security descriptor to read.
/// </summary>
[Flags]
public enum SecurityInformation : uint
{
    Owner = 0x1,
    Group = 0x2,
    Dacl = 0x4,
}
