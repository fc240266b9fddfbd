namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    using Exception = System.Exception;

    /// <summary>
    /// Kis product details page needs to subscribe on several notifications from the module which performs actual installation.
    /// The installation is performed in background, so we have to ensure that external observer
    /// get all needed notifications independently of current installation progress percent.
    /// 
    /// This object may be created before actual installation was started. So if no installation is planned,
    /// the observer may subscribe to the eventsMuxer and get nothing.
    /// 
    /// GUI observers must be subscribed/unsubscribed this object from the GUI thread.
    /// </summary>
    public partial class KlProductInstallationStateEvents      : IKlProductInstallationStateEvents
    {
        /// <summary>
        /// Backing delegates for the five events; each add or remove replaces the whole field with
        /// a new combined delegate rather than mutating it in place.
        /// </summary>
        private ProgressChangedHandler m_ProgressChangedHandler;
        private DownloadCompletedHandler m_DownloadCompletedHandler;
        private DownloadInvalidatedHandler m_DownloadInvalidatedHandler;
        private DownloadStartedHandler m_DownloadStartedHandler;
        private InstallationStateChangedHandler m_InstallationStateChangedHandler;
        /// <summary>
        /// Set only through SetCleanupFunction; the constructor leaves it null, and nothing in this
        /// class reads it.
        /// </summary>
        unsafe private CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Subscription flag, 0 or 1, kept as an int so Interlocked.CompareExchange can flip it; 1
        /// means Subscribe must not run again.
        /// </summary>
        private int m_isSubscribed;

        unsafe internal KlProductInstallationStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Storing a cleanup functor also marks the object as subscribed, so a later event add will
        /// not call Subscribe a second time.
        /// </summary>
        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// No extra interfaces are exposed from this object; any type asked for throws
        /// NotSupportedException.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        #region ProgressChangedEvent

        /// <summary>
        /// Triggers every time GUI TUpdater has changed installation progress percent.
        /// Actually, the percent may stand still, but the percent changed interval in GUI always fixed.
        /// This event was triggering from loop when progress bar percents changed.
        /// </summary>
        public event ProgressChangedHandler ProgressChangedEvent
        {
            add
            {
                lock (this) { m_ProgressChangedHandler = (ProgressChangedHandler) Delegate.Combine(m_ProgressChangedHandler , value); }
                // Only the first add that sees the flag at 0 calls Subscribe; every later add, on
                // any of the five events, skips it.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                // Removing the last handler leaves the field null but keeps the flag at 1, so the
                // native side is not unsubscribed here.
                lock (this) { m_ProgressChangedHandler = (ProgressChangedHandler) Delegate.Remove(m_ProgressChangedHandler, value); }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_ProgressChangedEvent(ulong dl, ulong total, uint eta)
        {
            // Copy to a local first so a concurrent remove that sets the field to null cannot
            // cause a null call between the check and the invoke.
            ProgressChangedHandler onEvent = m_ProgressChangedHandler;
            if (onEvent != null)
            {
                onEvent(dl, total, eta);
            }

            // Keeps this object reachable until the handlers have returned, so the finalizer
            // cannot run during a notification.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Triggers every time GUI TUpdater has changed installation progress percent.
        /// Actually, the percent may stand still, but the percent changed interval in GUI always fixed.
        /// This event was triggering from loop when progress bar percents changed.
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool IKlProductDownloadEvents.ProgressChanged(ulong dl, ulong total, uint eta)
        {

            // A handler exception must not propagate back into native code; it is passed to the
            // shared interop policy instead.
            try 
            {
				raise_ProgressChangedEvent(dl, total, eta);
			}
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            // Always reports true to the native caller, even when a handler threw.
            return true;
        }
        #endregion

        #region DownloadCompletedEvent

        /// <summary>
        /// Triggers when module notify about installation completion.
        /// </summary>
        public event DownloadCompletedHandler DownloadCompletedEvent
        {
            add
            {
                lock (this) { m_DownloadCompletedHandler = (DownloadCompletedHandler) Delegate.Combine(m_DownloadCompletedHandler , value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_DownloadCompletedHandler = (DownloadCompletedHandler) Delegate.Remove(m_DownloadCompletedHandler, value); }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_DownloadCompletedEvent(int result)
        {
            DownloadCompletedHandler onEvent = m_DownloadCompletedHandler;
            if (onEvent != null)
            {
                onEvent(result);
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Triggers when module notify about installation completion.
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool IKlProductDownloadEvents.DownloadCompleted(int result)
        {

            try 
            {
				raise_DownloadCompletedEvent(result);
			}
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            return true;
        }
        #endregion

        #region DownloadInvalidatedEvent

        /// <summary>
        /// Triggers when module notify that it's not able start installation.
        /// </summary>
        public event DownloadInvalidatedHandler DownloadInvalidatedEvent
        {
            add
            {
                lock (this) { m_DownloadInvalidatedHandler = (DownloadInvalidatedHandler) Delegate.Combine(m_DownloadInvalidatedHandler , value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_DownloadInvalidatedHandler = (DownloadInvalidatedHandler) Delegate.Remove(m_DownloadInvalidatedHandler, value); }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_DownloadInvalidatedEvent()
        {
            DownloadInvalidatedHandler onEvent = m_DownloadInvalidatedHandler;
            if (onEvent != null)
            {
                onEvent();
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Triggers when module notify that it's not able start installation.
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool IKlProductDownloadEvents.DownloadInvalidated()
        {

            try 
            {
				raise_DownloadInvalidatedEvent();
			}
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            return true;
        }
        #endregion

        #region DownloadStartedEvent

        /// <summary>
        /// Triggers when module actually start installation.
        /// </summary>
        public event DownloadStartedHandler DownloadStartedEvent
        {
            add
            {
                lock (this) { m_DownloadStartedHandler = (DownloadStartedHandler) Delegate.Combine(m_DownloadStartedHandler , value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_DownloadStartedHandler = (DownloadStartedHandler) Delegate.Remove(m_DownloadStartedHandler, value); }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_DownloadStartedEvent()
        {
            DownloadStartedHandler onEvent = m_DownloadStartedHandler;
            if (onEvent != null)
            {
                onEvent();
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Triggers when module actually start installation.
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool IKlProductDownloadEvents.DownloadStarted()
        {

            try 
            {
				raise_DownloadStartedEvent();
			}
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            return true;
        }
        #endregion

        #region InstallationStateChangedEvent

        /// <summary>
        /// Triggers when installation state was changed in put of KlProductInstallationState enumeration.
        /// </summary>
        public event InstallationStateChangedHandler InstallationStateChangedEvent
        {
            add
            {
                lock (this) { m_InstallationStateChangedHandler = (InstallationStateChangedHandler) Delegate.Combine(m_InstallationStateChangedHandler , value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_InstallationStateChangedHandler = (InstallationStateChangedHandler) Delegate.Remove(m_InstallationStateChangedHandler, value); }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_InstallationStateChangedEvent(KlProductInstallationState state)
        {
            InstallationStateChangedHandler onEvent = m_InstallationStateChangedHandler;
            if (onEvent != null)
            {
                onEvent(state);
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Triggers when installation state was changed in put of KlProductInstallationState enumeration.
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool IKlProductInstallationStateEvents.InstallationStateChanged(KlProductInstallationState state)
        {

            try 
            {
				raise_InstallationStateChangedEvent(state);
			}
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            return true;
        }
        #endregion

        /// <summary>
        /// Called at most once, from the first event add that finds the flag at 0; empty here, so a
        /// derived class must override it to attach to the native source.
        /// </summary>
        protected virtual void Subscribe()
        {
        } 


        /// <summary>
        /// The finalizer path runs the same release as explicit Dispose.
        /// </summary>
        ~KlProductInstallationStateEvents()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches make the same call, so the finalizer and an explicit Dispose release
        /// exactly the same things.
        /// </summary>
        unsafe protected virtual void Dispose([MarshalAs( UnmanagedType.U1 )] bool disposing)
        {
			if(disposing)
			{
                acum();
			}
			else
			{
                acum();
			}
        }
        unsafe public void Dispose()
        {
			try
			{
				Dispose(true);
				// Suppress finalization only after Dispose(true) returns; if it throws, the
				// finalizer still gets a chance to release.
				GC.SuppressFinalize(this);
			}
			finally
			{
				// Keeps the object alive until Dispose has fully finished, even when Dispose(true)
				// throws.
				GC.KeepAlive(this);
			}
        }
        unsafe private void ReleaseResources()
        {
				acum();

        }
        /// <summary>
        /// Triggers every time GUI TUpdater has changed installation progress percent.
        /// Actually, the percent may stand still, but the percent changed interval in GUI always fixed.
        /// This event was triggering from loop when progress bar percents changed.
        /// </summary>
        public delegate void  ProgressChangedHandler (ulong dl, ulong total, uint eta);
        /// <summary>
        /// Triggers when module notify about installation completion.
        /// </summary>
        public delegate void  DownloadCompletedHandler (int result);
        /// <summary>
        /// Triggers when module notify that it's not able start installation.
        /// </summary>
        public delegate void  DownloadInvalidatedHandler ();
        /// <summary>
        /// Triggers when module actually start installation.
        /// </summary>
        public delegate void  DownloadStartedHandler ();
        /// <summary>
        /// Triggers when installation state was changed in put of KlProductInstallationState enumeration.
        /// </summary>
        public delegate void  InstallationStateChangedHandler (KlProductInstallationState state);
    }
}
