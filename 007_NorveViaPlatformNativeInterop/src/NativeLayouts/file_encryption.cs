// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace file_encryption
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CryptoArchiveInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CryptoArchiveStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICryptoArchiveSession
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PortableModeStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovableEncryptionStatistic
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovableEncryptionStatus
    {
    }
}
