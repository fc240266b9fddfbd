// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.crypto_manager
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CryptoDiskEventArgs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CryptoDiskFailedEventArgs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CryptoDiskProgressEventArgs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CryptoDiskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FoundExistingCryptoDiskEventArgs
    {
    }
}
