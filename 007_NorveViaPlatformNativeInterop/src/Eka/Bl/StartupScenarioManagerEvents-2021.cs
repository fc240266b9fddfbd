/*
 * Adapts IStartupScenarioManagerEvents to OnStartupScenarioFinishedEvent, whose handlers receive
 * the scenario type, a success flag and two CheckInfo values. Handler changes happen under
 * lock(this). The first add calls Subscribe unless SetCleanupFunction has already marked the
 * object subscribed. The callback forwards all four arguments unchanged, sends any handler
 * exception to NativeInteropExceptionPolicy and returns true.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class StartupScenarioManagerEvents : IStartupScenarioManagerEvents
    {
        private OnStartupScenarioFinishedHandler m_OnStartupScenarioFinishedHandler;
        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        internal unsafe StartupScenarioManagerEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Attaches an appropriate releasing procedure to the notifiaction object.
        /// </summary>
        /// <remarks>
        /// Please, do not call this function since the functionality is detail of implementation
        /// and is subject to change in future updates of the Native Interop Library.
        /// </remarks>
        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction) {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public unsafe virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both CheckInfo parameters are the Licensing.Facade.Product type, and isSucceeded
        /// marshals as a one-byte bool. finishInfo comes before startInfo, and because both have
        /// the same type, swapping them at a call site still compiles.
        /// </summary>
        public unsafe delegate void OnStartupScenarioFinishedHandler(ActivationScenarioType scenarioType, [MarshalAs(UnmanagedType.U1)] bool isSucceeded, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo finishInfo, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo startInfo);


        public event OnStartupScenarioFinishedHandler OnStartupScenarioFinishedEvent
        {
            add
            {
                lock (this) { m_OnStartupScenarioFinishedHandler += value; }
                // If SetCleanupFunction ran before the first add, the flag is already 1 and
                // Subscribe is skipped.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnStartupScenarioFinishedHandler -= value; }
                GC.KeepAlive(this);
            }
        }

        unsafe public void raise_OnStartupScenarioFinishedEvent(ActivationScenarioType scenarioType, [MarshalAs(UnmanagedType.U1)] bool isSucceeded, Eka.Licensing.Facade.Product.CheckInfo finishInfo, Eka.Licensing.Facade.Product.CheckInfo startInfo)
        {
            // The local copy keeps the call valid even if every handler is removed between the
            // null check and the invocation.
            OnStartupScenarioFinishedHandler handler = m_OnStartupScenarioFinishedHandler;
            if (handler != null)
            {
                handler(scenarioType, isSucceeded, finishInfo, startInfo);
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IStartupScenarioManagerEvents.OnStartupScenarioFinished(ActivationScenarioType scenarioType, [MarshalAs(UnmanagedType.U1)] bool isSucceeded, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo finishInfo, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo startInfo)
        {
            // A handler that throws, say when isSucceeded is false, stops the handlers after it.
            // The exception goes to the policy, and this method still returns true.
            try
            {
                raise_OnStartupScenarioFinishedEvent(scenarioType, isSucceeded, finishInfo, startInfo);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// The notification object is given opportunity to initialize somehow.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        void CleanupOnFinalization()
        {
            ReleaseUnmanagedData();
        }

        /// <summary>
        /// The disposing argument is not consulted, so both paths release the same data.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseUnmanagedData();
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after the release, so the runtime does not also finalize an object this call
            // has already cleaned up.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
