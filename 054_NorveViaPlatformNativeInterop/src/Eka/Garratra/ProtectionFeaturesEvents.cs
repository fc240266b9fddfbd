/*
 * Passes native notices that the list of available protection features has changed into a managed
 * .NET event. Adding the first handler calls Subscribe once. Native code calls the explicit
 * interface method, which raises the event and hands any handler exception to
 * NativeInteropExceptionPolicy. The method always returns true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class ProtectionFeaturesEvents : IProtectionFeaturesEvents
    {
        public delegate void OnAvailableFeaturesChangedHandler(IList<ProtectionFeature> features);
        private OnAvailableFeaturesChangedHandler m_OnAvailableFeaturesChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Set to 1 by the first add or by SetCleanupFunction, and never reset here. Removing all
        /// handlers therefore does not let a later add call Subscribe again.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe ProtectionFeaturesEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnAvailableFeaturesChangedHandler OnAvailableFeaturesChangedEvent
        {
            add
            {
                lock (this) { m_OnAvailableFeaturesChangedHandler = (OnAvailableFeaturesChangedHandler)Delegate.Combine(m_OnAvailableFeaturesChangedHandler, value); }
                // The atomic compare lets only the first adder that sees 0 call Subscribe.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                lock (this) { m_OnAvailableFeaturesChangedHandler = (OnAvailableFeaturesChangedHandler)Delegate.Remove(m_OnAvailableFeaturesChangedHandler, value); }
            }
        }

        public void raise_OnAvailableFeaturesChangedEvent(IList<ProtectionFeature> features)
        {
            // The local copy guards against a remove running at the same time, because the field
            // is read here without the lock.
            var handler = m_OnAvailableFeaturesChangedHandler;
            if (handler != null)
                handler(features);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IProtectionFeaturesEvents.OnAvailableFeaturesChanged(IList<ProtectionFeature> features)
        {
            try
            {
                raise_OnAvailableFeaturesChangedEvent(features);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // Handler failures never reach native code. They are reported through the policy, and
            // the result is still true.
            return true;
        }

        protected virtual void Subscribe()
        { }

        private void Destruct()
        {
            ReleaseNative();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // ReleaseNative runs whichever way disposing is set.
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

    }
}
