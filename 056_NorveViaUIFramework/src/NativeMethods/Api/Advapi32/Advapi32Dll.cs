using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Structs;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Advapi32;

/// <summary>
/// Functions of advapi32.dll.
/// </summary>
public static class Advapi32Dll
{
    private const string DllName = "advapi32.dll";

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool OpenProcessToken(IntPtr processHandle, TokenAccessFlags desiredAccess, out IntPtr tokenHandle);

    /// <summary>
    /// Duplicates an access token at the given impersonation level. TokenImpersonationLevel counts
    /// from None, SECURITY_IMPERSONATION_LEVEL from Anonymous, so the level is shifted by one.
    /// </summary>
    public static bool DuplicateToken(IntPtr existingTokenHandle, TokenImpersonationLevel impersonationLevel, out IntPtr duplicateTokenHandle)
    {
        return DuplicateToken(existingTokenHandle, (int)impersonationLevel - 1, out duplicateTokenHandle);
    }

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool DuplicateToken(IntPtr existingTokenHandle, int impersonationLevel, out IntPtr duplicateTokenHandle);

    [DllImport(DllName)]
    public static extern void MapGenericMask(ref AccessMaskFlags accessMask, ref GenericMapping genericMapping);

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetFileSecurity(string fileName, uint requestedInformation, byte[] securityDescriptor, uint length, out uint lengthNeeded);

    [DllImport(DllName, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool AccessCheck(byte[] securityDescriptor, IntPtr clientToken, TokenAccessLevels desiredAccess, ref GenericMapping genericMapping, ref PrivilegeSet privilegeSet, ref int privilegeSetLength, ref AccessMaskFlags grantedAccess, [MarshalAs(UnmanagedType.Bool)] ref bool accessStatus);
}
