// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace vpn_client.licenseV2
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CommercialModeInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FreeModeInfo
    {
    }
    // 416 bytes: the offsets are those that the LicenseInfo wrapper reads (two 4-byte modes, then the
    // optional records, the token time at 336, the emulation flag at 408); an optional record stands first
    // and its has-value flag right after the record's last field.
    [StructLayout(LayoutKind.Explicit, Size = 416)]
    public unsafe partial struct LicenseInfo
    {
        [FieldOffset(336)] internal eka.datetime_t cachedPrivilegedAccessTokenInvalidationTime;
        [FieldOffset(408)] internal byte isEmulated;

        internal static class __impl
        {
            internal static class licenseObjectInfo
            {
                internal static bool GetIsEmpty(byte* field) => field[140] == 0;
                internal static void* GetPointer(byte* field) => field;
            }

            internal static class freeModeInfo
            {
                internal static bool GetIsEmpty(byte* field) => field[6] == 0;
                internal static void* GetPointer(byte* field) => field;
            }

            internal static class commercialModeInfo
            {
                internal static bool GetIsEmpty(byte* field) => field[24] == 0;
                internal static void* GetPointer(byte* field) => field;
            }

            internal static class subscriptionModeInfo
            {
                internal static bool GetIsEmpty(byte* field) => field[96] == 0;
                internal static void* GetPointer(byte* field) => field;
            }

            internal static class trialModeInfo
            {
                internal static bool GetIsEmpty(byte* field) => field[24] == 0;
                internal static void* GetPointer(byte* field) => field;
            }

            internal static class unavailableLicenseModeInfo
            {
                internal static bool GetIsEmpty(byte* field) => field[28] == 0;
                internal static void* GetPointer(byte* field) => field;
            }

            internal static class noLicenseModeInfo
            {
                internal static bool GetIsEmpty(byte* field) => field[28] == 0;
                internal static void* GetPointer(byte* field) => field;
                internal static void SetIsEmpty(byte* field, bool isEmpty) => field[28] = isEmpty ? (byte)0 : (byte)1;
            }
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NoLicenseModeInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialModeInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnavailableLicenseModeInfo
    {
    }
}
