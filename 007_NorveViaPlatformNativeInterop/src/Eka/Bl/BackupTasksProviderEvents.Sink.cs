using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// The managed sink of the backup task provider's events (IBackupTasksProviderEvents), in the way of the
    /// interop's other event sinks: each native call raises the matching event; an exception of a subscriber
    /// goes to the interop's exception policy and the call still answers true.
    /// </summary>
    public class BackupTasksProviderEvents : IBackupTasksProviderEvents
    {
        public delegate void OnBackupTaskCreatedHandler(string taskName);

        public event OnBackupTaskCreatedHandler OnBackupTaskCreatedEvent;

        [return: MarshalAs(UnmanagedType.U1)]
        bool IBackupTasksProviderEvents.OnBackupTaskCreated(string taskName) => Raise(() => OnBackupTaskCreatedEvent?.Invoke(taskName));

        public delegate void OnBackupTaskDeletedHandler(string taskName);

        public event OnBackupTaskDeletedHandler OnBackupTaskDeletedEvent;

        [return: MarshalAs(UnmanagedType.U1)]
        bool IBackupTasksProviderEvents.OnBackupTaskDeleted(string taskName) => Raise(() => OnBackupTaskDeletedEvent?.Invoke(taskName));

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
    /// Stand-in: the subscription to the backup task provider's events, as the proxy factory makes it (id 3735255595)
    /// and the views register it. The native subscription is the product's (a host that can't be had
    /// here): the events are raised through the IBackupTasksProviderEvents sink.
    /// </summary>
    [Interface(Id = 3735255595u)]
    public sealed class BackupTasksProviderEventsSubscription : BackupTasksProviderEvents
    {
        internal unsafe BackupTasksProviderEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
