/*
 * Connects the base storage provider to a storage manager event source. The constructor validates
 * and keeps the subscription, attaches the four storage event handlers from the base class, and
 * then requests the first full refresh of the storage list. Because the handlers are attached
 * first, events raised while the first refresh is pending still reach them.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.Storages.Providers
{
    public sealed class BackupStorageProvider : BackupStorageProviderBase
    {
        private readonly StorageManagerEventsSubscription _storageManagerEvents;

        public BackupStorageProvider(Func<StorageRepository> storageRepository, Func<StorageFactory> storageFactory,
            StorageManagerEventsSubscription eventsSubscription)
            : base(storageRepository, storageFactory)
        {
            // Keeps a reference to the subscription for as long as the provider lives.
            _storageManagerEvents = Guard.EnsureArgumentIsNotNull(eventsSubscription);
            SubscribeToStorageManagerEvents(eventsSubscription);
            // This only asks the throttle to run a refresh, so the list can still be empty and
            // IsDataLoaded false when the constructor returns.
            UpdateStoragesAsync();
        }

        private void SubscribeToStorageManagerEvents(StorageManagerEventsSubscription eventsSubscription)
        {
            // Each handler is wrapped by WeakEventHandler.Wrap, which is given a lambda that
            // removes that wrapper from the same event.
            eventsSubscription.OnStorageAddedEvent += WeakEventHandler.Wrap<StorageManagerEvents.OnStorageAddedHandler>(OnStorageAdded, eh => eventsSubscription.OnStorageAddedEvent -= eh);
            eventsSubscription.OnStorageDeletedEvent += WeakEventHandler.Wrap<StorageManagerEvents.OnStorageDeletedHandler>(OnStorageDeleted, eh => eventsSubscription.OnStorageDeletedEvent -= eh);
            eventsSubscription.OnStorageUpdatedEvent += WeakEventHandler.Wrap<StorageManagerEvents.OnStorageUpdatedHandler>(OnStorageUpdated, eh => eventsSubscription.OnStorageUpdatedEvent -= eh);
            eventsSubscription.OnStorageListChangedEvent += WeakEventHandler.Wrap<StorageManagerEvents.OnStorageListChangedHandler>(OnStorageListChanged, eh => eventsSubscription.OnStorageListChangedEvent -= eh);
        }
    }
}
