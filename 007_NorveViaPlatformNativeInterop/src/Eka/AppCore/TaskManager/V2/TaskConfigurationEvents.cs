/*
 * Turns native task configuration change notifications into a .NET event. The native side calls
 * ITaskConfigurationEvents.OnTaskConfigurationChanged, which raises the event on the current
 * handler chain, routes a handler exception to NativeInteropExceptionPolicy, and then returns
 * true. The first handler added calls Subscribe() through the m_isSubscribed flag, unless
 * SetCleanupFunction has already set it. Dispose hands teardown to ReleaseSubscription.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    public partial class TaskConfigurationEvents : ITaskConfigurationEvents
    {
        public delegate void OnTaskConfigurationChangedHandler(ITaskProfile profile, TaskProfileDescriptor profileDescriptor, uint currentConfigurationRevision, TaskConfiguration currentConfiguration, TaskConfiguration previousConfiguration, RequestInformation requestInformation);

        private OnTaskConfigurationChangedHandler m_OnTaskConfigurationChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// 0 means no subscription yet and 1 means subscribed. Only SetCleanupFunction and the add
        /// that wins the CompareExchange write it.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe TaskConfigurationEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Setting the flag to 1 here makes every later add skip Subscribe().
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public event OnTaskConfigurationChangedHandler OnTaskConfigurationChangedEvent
        {
            add
            {
                // Combine runs under lock(this), so two concurrent adds cannot both read the old
                // chain and lose a handler.
                lock (this) { m_OnTaskConfigurationChangedHandler = (OnTaskConfigurationChangedHandler)Delegate.Combine(m_OnTaskConfigurationChangedHandler, value); }
                // Only the add that moves the flag from 0 to 1 calls Subscribe(), and it does so
                // outside the lock. Later adds see 1 and skip the call.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                // Removing the last handler leaves the chain null but does not touch
                // m_isSubscribed.
                lock (this) { m_OnTaskConfigurationChangedHandler = (OnTaskConfigurationChangedHandler)Delegate.Remove(m_OnTaskConfigurationChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        public void raise_OnTaskConfigurationChangedEvent(ITaskProfile profile, TaskProfileDescriptor profileDescriptor, uint currentConfigurationRevision, TaskConfiguration currentConfiguration, TaskConfiguration previousConfiguration, RequestInformation requestInformation)
        {
            // The field is read once into a local without the lock, so a racing remove cannot null
            // the chain between the check and the invoke.
            OnTaskConfigurationChangedHandler oTCCH = m_OnTaskConfigurationChangedHandler;
            if (oTCCH != null)
            {
                oTCCH(profile, profileDescriptor, currentConfigurationRevision, currentConfiguration, previousConfiguration, requestInformation);
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ITaskConfigurationEvents.OnTaskConfigurationChanged(ITaskProfile profile, TaskProfileDescriptor profileDescriptor, uint currentConfigurationRevision, TaskConfiguration currentConfiguration, TaskConfiguration previousConfiguration, RequestInformation requestInformation)
        {
            try
            {
                raise_OnTaskConfigurationChangedEvent(profile, profileDescriptor, currentConfigurationRevision, currentConfiguration, previousConfiguration, requestInformation);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            GC.KeepAlive(this);
            // The method reaches this return after the handlers finish or after the policy has
            // received their exception. It does not rethrow that exception itself.
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call ReleaseSubscription, so the disposing flag does not change what
            // is released.
            if (disposing)
            {
                ReleaseSubscription();
            }
            else
            {
                ReleaseSubscription();
            }
        }


        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
