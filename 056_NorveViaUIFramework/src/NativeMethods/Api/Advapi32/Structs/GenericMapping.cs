namespace NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Structs;

using System;
using System.Runtime.InteropServices;

/// <summary>A GENERIC_MAPPING structure specifies a mapping between generic access rights and specific or standard access rights.</summary>
[StructLayout( LayoutKind.Sequential )]
public struct GenericMapping
{
    /// <summary>
    /// Field order must stay read, write, execute, all to match the native layout.
    /// </summary>
    public UInt32 GenericRead;
    public UInt32 GenericWrite;
    public UInt32 GenericExecute;
    public UInt32 GenericAll;

    /// <summary>
    /// Maps each generic right to the generic access bit itself, so no generic right is translated
    /// to specific rights.
    /// </summary>
    public static GenericMapping Create()
    {
        return new GenericMapping
        {
            GenericRead = 0x80000000,
            GenericWrite = 0x40000000,
            GenericExecute = 0x20000000,
            GenericAll = 0x10000000
        };
    }
}
