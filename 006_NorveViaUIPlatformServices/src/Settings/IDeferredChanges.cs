/*
 * Holds edits until ApplyChanges or ApplyChangesSync commits them or RevertChanges drops them;
 * HasChangesChanged signals when the dirty state flips.
 */
using System;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface IDeferredChanges
{
    bool HasChanges { get; }
    event EventHandler HasChangesChanged;
    bool SaveInProgress { get; }
    void ApplyChanges();
    void ApplyChangesSync(); // Can block current thread
    void RevertChanges();
}

} // NorveVia.UI.Platform.Services.Settings
