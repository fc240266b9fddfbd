using NorveVia.Platform.NativeInterop.Enums.Backup;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    /// <summary>
    /// The destination screen's conflict choice and the restore task's native option, by name, as the
    /// restore tool pairs its own twins: overwrite is the task's replace-without-asking; an option the
    /// screen does not offer reads as ask. Internal: the restore tool (which references this assembly)
    /// has its own pair of the same name.
    /// </summary>
    internal static class ConflictResolutionExtensions
    {
        public static ConflictResolution ToConflictResolution(this RestoreConflictOption option)
            => option switch
            {
                RestoreConflictOption.NoAskReplace => ConflictResolution.Overwrite,
                RestoreConflictOption.KeepBoth => ConflictResolution.KeepBoth,
                RestoreConflictOption.Skip => ConflictResolution.Skip,
                _ => ConflictResolution.AskUser
            };

        public static RestoreConflictOption ToRestoreConflictOption(this ConflictResolution resolution)
            => resolution switch
            {
                ConflictResolution.Overwrite => RestoreConflictOption.NoAskReplace,
                ConflictResolution.KeepBoth => RestoreConflictOption.KeepBoth,
                ConflictResolution.Skip => RestoreConflictOption.Skip,
                _ => RestoreConflictOption.AskMe
            };
    }
}
