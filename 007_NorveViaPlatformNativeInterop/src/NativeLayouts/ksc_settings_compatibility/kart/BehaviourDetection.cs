// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.kart.BehaviourDetection
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FolderRule
    {
        internal global::eka.types.WideString path;
        internal bool enabled;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
        internal global::ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor sf_anti_cryptor;
        internal long local_protection;
        internal long action;
        internal long enabled;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SharedFoldersAntiCryptor
    {
        internal global::ksc_settings_compatibility.NativePolicyValue4597c50b exclude_folders_list;
        internal global::ksc_settings_compatibility.NativePolicyValue4597c50b specific_folders_list;
        internal long protection_scope;
        internal long exclusions_list;
        internal long block_session_timeout;
        internal long action;
        internal long enabled;
    }
}
