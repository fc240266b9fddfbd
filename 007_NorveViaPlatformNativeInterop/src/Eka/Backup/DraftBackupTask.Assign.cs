using System.Runtime.CompilerServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The native copy of a draft's info record that DraftBackupTask.Info's setter calls through
    /// NativeHelpers (a static extension, so NativeHelpers itself stays as it is).
    /// </summary>
    internal static class DraftBackupTaskNativeHelpers
    {
        extension(NativeHelpers)
        {
            public static unsafe void AssignDraftBackupTaskInfo(backup.DraftBackupTaskInfo* target, backup.DraftBackupTaskInfo* source)
            {
                Module1.AssignDraftBackupTaskInfo(target, source);
            }
        }
    }
}

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignDraftBackupTaskInfo(backup.DraftBackupTaskInfo* target, backup.DraftBackupTaskInfo* source);
}
