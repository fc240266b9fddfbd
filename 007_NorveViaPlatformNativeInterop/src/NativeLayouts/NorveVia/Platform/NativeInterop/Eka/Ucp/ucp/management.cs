// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.management
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChangeDeviceAliasParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemoveServiceForHardwareIdParams
    {
        internal int ServiceId;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServiceInstallation
    {
        internal bool IsUnconfirmed;
    }
    // RegistrationTime after the texts and numbers UserDeviceInfo.cs reads up to 168 (inferred).
    [StructLayout(LayoutKind.Explicit)]
    public unsafe partial struct UserDeviceInfo
    {
        [FieldOffset(168)]
        internal global::datetime_t RegistrationTime;
    }
}
