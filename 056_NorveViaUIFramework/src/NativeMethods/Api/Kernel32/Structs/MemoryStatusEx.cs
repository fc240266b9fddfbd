/*
 * Holds system memory figures in a sequential-layout struct for native interop; field order must
 * not change, because marshaling maps fields by position.
 */
namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Structs;

using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
public struct MemoryStatusEx
{
    public uint Length;
    public uint MemoryLoadPercent;
    public ulong TotalPhysicalMemory;
    public ulong AvailablePhysicalMemory;
    public ulong TotalPageFile;
    public ulong AvailablePageFile;
    public ulong TotalVirtualMemory;
    public ulong AvailableVirtualMemory;
    public ulong AvailableExtendedVirtualMemory;
    /// <summary>
    /// Computed once from the marshaled layout, so it gives the unmanaged byte size.
    /// </summary>
    public static readonly int Size = Marshal.SizeOf( typeof( MemoryStatusEx ) );
}
