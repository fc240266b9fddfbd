/*
 * Maps a StorageType to its settings view model by calling one of four injected factory delegates.
 * Local and Usb get the drive-based view models and Network gets the path-and-credentials one. The
 * three online types share a single online view model factory.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;

public sealed class StorageSettingsViewModelFactory
{
    private readonly Func<LocalStorageSettingsViewModel>       _localStorageSettingsViewModelFactory;
    private readonly Func<RemovableStorageSettingsViewModel>   _removableStorageSettingsViewModelFactory;
    private readonly Func<NetworkStorageSettingsViewModel>     _networkStorageSettingsViewModelFactory;
    private readonly Func<OnlineStorageSettingsViewModel>      _onlineStorageSettingsViewModelFactory;

    public StorageSettingsViewModelFactory(
        Func<LocalStorageSettingsViewModel>   localStorageSettingsViewModelFactory,
        Func<RemovableStorageSettingsViewModel>   removableStorageSettingsViewModelFactory,
        Func<NetworkStorageSettingsViewModel> networkStorageSettingsViewModelFactory,
        Func<OnlineStorageSettingsViewModel>   onlineStorageSettingsViewModelFactory)
    {
        _localStorageSettingsViewModelFactory   = localStorageSettingsViewModelFactory.EnsureArgumentIsNotNull();
        _removableStorageSettingsViewModelFactory = removableStorageSettingsViewModelFactory.EnsureArgumentIsNotNull();
        _networkStorageSettingsViewModelFactory   = networkStorageSettingsViewModelFactory.EnsureArgumentIsNotNull();
        _onlineStorageSettingsViewModelFactory   = onlineStorageSettingsViewModelFactory.EnsureArgumentIsNotNull();
    }

    public BaseStorageSettingsViewModel GetViewModel( StorageType storageType )
    {
        // Each call invokes the delegate again, because this class caches nothing. For
        // StorageType.OnlinePure4 the online factory runs, and the returned view model reports
        // whatever type DefaultOnlineStorageTypeProvider gives, which can differ from the
        // requested one. Any other value, including a StorageType member not listed here, throws
        // UnexpectedValueException.
        return storageType switch
        {
            StorageType.Local      => _localStorageSettingsViewModelFactory(),
            StorageType.Usb        => _removableStorageSettingsViewModelFactory(),
            StorageType.Network        => _networkStorageSettingsViewModelFactory(),
            StorageType.OnlinePure3  => _onlineStorageSettingsViewModelFactory(),
            StorageType.OnlinePure4 => _onlineStorageSettingsViewModelFactory(),
            StorageType.OnlineZennonix  => _onlineStorageSettingsViewModelFactory(),
            _                      => throw new UnexpectedValueException(storageType)
        };
    }
}
