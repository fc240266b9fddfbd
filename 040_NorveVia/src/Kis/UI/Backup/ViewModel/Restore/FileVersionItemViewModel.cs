/*
 * Immutable view model pairing a file version number with its snapshot time, both set at
 * construction.
 */
using System;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore;

public sealed class FileVersionItemViewModel : BaseViewModel
{
    public FileVersionItemViewModel(uint version, DateTime snapshot)
    {
        Version = version;
        Snapshot = snapshot;
    }

    public uint Version { get; }

    public DateTime Snapshot { get; }
}
