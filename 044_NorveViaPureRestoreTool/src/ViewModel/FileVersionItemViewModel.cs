using System;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel;

/// <summary>
///     Item of <see cref="RestoreConflictAlertViewModel"/> files versions list
/// </summary>
public sealed class FileVersionItemViewModel : BaseViewModel
{
    /// <summary>
    ///     Create referent item
    /// </summary>
    /// <param name="version">Version of file</param>
    /// <param name="snapshot">Date when snapshot of file created</param>
    public FileVersionItemViewModel(uint version, DateTime snapshot)
    {
        // Immutable pair of version number and snapshot time, set only here.
        Version = version;
        Snapshot = snapshot;
    }

    /// <summary>
    ///     Version of file
    /// </summary>
    public uint Version { get; }

    /// <summary>
    ///     Date when snapshot of file created
    /// </summary>
    public DateTime Snapshot { get; }
}
