using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Structs;

/// <summary>
/// PRIVILEGE_SET with room for one LUID_AND_ATTRIBUTES, as AccessCheck fills it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct PrivilegeSet
{
    public uint PrivilegeCount;
    public uint Control;
    public uint LuidLowPart;
    public int LuidHighPart;
    public uint Attributes;
}
