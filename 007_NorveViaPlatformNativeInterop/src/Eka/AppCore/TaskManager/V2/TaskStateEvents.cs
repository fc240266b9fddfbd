/*
 * Bridges native task state change callbacks to the OnTaskStateChangedEvent .NET event. Native
 * code calls ITaskStateEvents.OnTaskStateChanged, which raises the event with the session, its
 * descriptor and the previous and current states. It catches handler exceptions for
 * NativeInteropExceptionPolicy and then answers true. m_isSubscribed decides whether adding a
 * handler must call Subscribe().
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    public partial class TaskStateEvents : ITaskStateEvents
    {
        public delegate void OnTaskStateChangedHandler(ITaskSession session, TaskSessionDescriptor sessionDescriptor, TaskState previousState, TaskState currentState, RequestInformation requestInformation);

        private OnTaskStateChangedHandler m_OnTaskStateChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;

        /// <summary>
        /// Set to 1 by SetCleanupFunction or by the first successful CompareExchange in add. While
        /// it is 1, adds do not call Subscribe().
        /// </summary>
        private int m_isSubscribed;

        internal unsafe TaskStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Storing the functor also marks the object subscribed, so adds made afterwards skip
        /// Subscribe().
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

        public event OnTaskStateChangedHandler OnTaskStateChangedEvent
        {
            add
            {
                // The lock serialises Combine against concurrent adds and removes so no handler is
                // lost.
                lock (this) { m_OnTaskStateChangedHandler = (OnTaskStateChangedHandler)Delegate.Combine(m_OnTaskStateChangedHandler, value); }
                // The CompareExchange lets exactly one add move the flag from 0 to 1. That add
                // calls Subscribe(); every other add returns after combining.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnTaskStateChangedHandler = (OnTaskStateChangedHandler)Delegate.Remove(m_OnTaskStateChangedHandler, value); }
                GC.KeepAlive(this);
            }
        }

        public void raise_OnTaskStateChangedEvent(ITaskSession session, TaskSessionDescriptor sessionDescriptor, TaskState previousState, TaskState currentState, RequestInformation requestInformation)
        {
            // The local copy holds a fixed chain for this raise. A handler removed concurrently
            // may still be called once with this snapshot.
            OnTaskStateChangedHandler oTSCH = m_OnTaskStateChangedHandler;
            if (oTSCH != null)
            {
                oTSCH(session, sessionDescriptor, previousState, currentState, requestInformation);
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ITaskStateEvents.OnTaskStateChanged(ITaskSession session, TaskSessionDescriptor sessionDescriptor, TaskState previousState, TaskState currentState, RequestInformation requestInformation)
        {
            try
            {
                raise_OnTaskStateChangedEvent(session, sessionDescriptor, previousState, currentState, requestInformation);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            GC.KeepAlive(this);
            // The return happens after handlers complete or after their exception is given to the
            // policy, so the native caller is not unwound by a handler failure from here.
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// Both paths release the subscription the same way, so a call with disposing false still
        /// releases it.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
