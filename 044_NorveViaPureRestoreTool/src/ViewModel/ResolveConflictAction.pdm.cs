/*
 * Callback taking the chosen conflict option, which may be null, and whether it applies to all
 * conflicts.
 */
using NorveVia.Platform.NativeInterop.Enums.Backup;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
  public delegate void ResolveConflictAction(RestoreConflictOption? option, bool applyToAll);
}
