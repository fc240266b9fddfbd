/*
 * Interaction request naming a storage; it checks both arguments on construction and runs the
 * given callback once the interaction is decided.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

public sealed class SelectStorageInteractionObject(Action onDecided, string storageName) : InteractionObject
{
    public string StorageName { get; } = Guard.EnsureArgumentIsNotNullOrWhiteSpace(storageName);

    private readonly Action _onDecided = Guard.EnsureArgumentIsNotNull(onDecided);

    protected override void OnDecided()
    {
        _onDecided();
    }
}
