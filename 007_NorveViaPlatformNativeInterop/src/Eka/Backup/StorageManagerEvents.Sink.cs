using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    /// <summary>
    /// The managed sink of the storage manager's events (IStorageManagerEvents), in the way of the interop's other
    /// event sinks: each native call raises the matching event; an exception of a subscriber goes
    /// to the interop's exception policy and the call still answers true.
    /// </summary>
    public class StorageManagerEvents : IStorageManagerEvents
    {
        public delegate void OnStorageAddedHandler(StorageInfo storage);

        public event OnStorageAddedHandler OnStorageAddedEvent;

        [return: MarshalAs(UnmanagedType.I1)]
        bool IStorageManagerEvents.OnStorageAdded(StorageInfo storage) => Raise(() => OnStorageAddedEvent?.Invoke(storage));

        public delegate void OnStorageUpdatedHandler(StorageInfo storage);

        public event OnStorageUpdatedHandler OnStorageUpdatedEvent;

        [return: MarshalAs(UnmanagedType.I1)]
        bool IStorageManagerEvents.OnStorageUpdated(StorageInfo storage) => Raise(() => OnStorageUpdatedEvent?.Invoke(storage));

        public delegate void OnStorageDeletedHandler(string guid);

        public event OnStorageDeletedHandler OnStorageDeletedEvent;

        [return: MarshalAs(UnmanagedType.I1)]
        bool IStorageManagerEvents.OnStorageDeleted(string guid) => Raise(() => OnStorageDeletedEvent?.Invoke(guid));

        public delegate void OnStorageListChangedHandler();

        public event OnStorageListChangedHandler OnStorageListChangedEvent;

        [return: MarshalAs(UnmanagedType.I1)]
        bool IStorageManagerEvents.OnStorageListChanged() => Raise(() => OnStorageListChangedEvent?.Invoke());

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        private bool Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            return true;
        }
    }

    /// <summary>
    /// Stand-in: the subscription to the storage manager's events, as the proxy factory makes it (id 2910067323) and
    /// the views register it. The native subscription is the product's (a host that can't be had
    /// here): the events are raised through the IStorageManagerEvents sink.
    /// </summary>
    [Interface(Id = 2910067323u)]
    public sealed class StorageManagerEventsSubscription : StorageManagerEvents
    {
        internal unsafe StorageManagerEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
