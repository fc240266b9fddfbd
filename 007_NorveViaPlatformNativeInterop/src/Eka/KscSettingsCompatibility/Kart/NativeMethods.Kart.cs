// Stand-in for the native host: the copy helpers and the string reader that the Kart settings-compatibility
// wrappers (Settings.cs) call. The copies are native entry points (the destination first, the source second),
// declared as the interop's other native assign helpers are; a path is read through Module1.GetChars.
using System.Runtime.CompilerServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    internal static class NativeMethods
    {
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe void AssignExclusionsValue(long* to, long* from);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe void AssignFolderRulesValue(long* to, long* from);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe void AssignSharedFoldersAntiCryptor(
            global::ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor* to,
            global::ksc_settings_compatibility.kart.BehaviourDetection.SharedFoldersAntiCryptor* from);

        public static unsafe char* GetStringData(global::eka.types.WideString* text) => global::Module1.GetChars(text);
    }
}
