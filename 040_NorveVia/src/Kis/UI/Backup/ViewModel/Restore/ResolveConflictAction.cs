/*
 * Callback that takes a conflict option, which may be null, and whether to apply it to all
 * conflicts.
 */
using NorveVia.Platform.NativeInterop.Enums.Backup;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public delegate void ResolveConflictAction(RestoreConflictOption? option, bool applyToAll);
}
