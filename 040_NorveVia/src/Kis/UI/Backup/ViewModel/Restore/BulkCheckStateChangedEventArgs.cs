/*
 * Empty event arguments for a bulk check-state change; they carry no data.
 */
using System;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore;

public sealed class BulkCheckStateChangedEventArgs : EventArgs
{
    public BulkCheckStateChangedEventArgs()
    {
    }
}
