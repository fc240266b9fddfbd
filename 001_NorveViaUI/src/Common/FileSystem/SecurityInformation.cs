/*
 * Bit flags that select which parts of a security descriptor are read or written. The values match
 * the Windows SECURITY_INFORMATION constants, and the high bits mark DACL or SACL protection.
 */
using System;

namespace NorveVia.UI.Common.FileSystem
{
    [Flags]
    public enum SecurityInformation : uint
    {
        Owner = 0x00000001,
        Group = 0x00000002,
        Dacl = 0x00000004,
        Sacl = 0x00000008,
        Label = 0x00000010,
        Attribute = 0x00000020,
        Scope = 0x00000040,
        ProcessTrustLabel = 0x00000080,
        Backup = 0x00010000,
        ProtectedDacl = 0x80000000u,
        ProtectedSacl = 0x40000000u,
        UnprotectedDacl = 0x20000000u,
        UnprotectedSacl = 0x10000000u
    }
}
