/*
 * Keeps storages added at run time in an in-memory list and raises Changed after each addition;
 * the wizard provider merges them into its storage list.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Backup.Models.Storages;

namespace NorveVia.Kis.UI.Backup.Services.Storages.Providers;

public sealed class TemporaryStorageProvider
{
    public void AddStorage(Storage storage)
    {
        _temporaryStorages.Add(storage);
        Changed?.Invoke(this, EventArgs.Empty);
    }

    public IReadOnlyCollection<Storage> TemporaryStorages => _temporaryStorages;

    public event EventHandler<EventArgs> Changed = delegate { };
    
    private readonly List<Storage> _temporaryStorages = new();
}
