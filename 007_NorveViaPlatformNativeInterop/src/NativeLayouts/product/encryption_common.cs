// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.encryption_common
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccessMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChallengeInfoUI
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordChangeSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordComplexitySettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovableDriveInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovableDrivePath
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovableEncryptionType
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserInfo
    {
    }
}
