/*
 * Declares a single event, typed as a plain EventHandler, for signalling that a restore conflict
 * has been handled.
 */
using System;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Platform.NativeInterop.Enums.Backup;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore
{
    public interface IRestoreConflictDecider
    {
        event EventHandler ConflictHandledEvent;
    }
}
