namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;

    /// <summary>
    /// The purpose of this module is to notify GUI about changes in the state of showing news notification.<br/>
    /// GUI subscribes to the module to receive notifications about changes and to synchronize their state with the state of showing news notification.
    /// </summary>
    public partial class ShowNewsNotificationsEvents      : IShowNewsNotificationsEvents
    {
        private ShouldShowNewsNotificationsChangedHandler m_ShouldShowNewsNotificationsChangedHandler;
        unsafe private CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Set atomically to 1 by the first add, or directly by SetCleanupFunction; nothing here
        /// resets it to 0.
        /// </summary>
        private int m_isSubscribed;

        unsafe internal ShowNewsNotificationsEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Marking the object as subscribed here stops the event add from calling Subscribe.
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        #region ShouldShowNewsNotificationsChangedEvent

        /// <summary>
        /// This event is generated when value for showing news notification is changed.<br/>
        /// GUI should synchronize it's value of showing news notification variable with shouldShowNow parameter.
        /// </summary>
        public event ShouldShowNewsNotificationsChangedHandler ShouldShowNewsNotificationsChangedEvent
        {
            add
            {
                lock (this) { m_ShouldShowNewsNotificationsChangedHandler = (ShouldShowNewsNotificationsChangedHandler) Delegate.Combine(m_ShouldShowNewsNotificationsChangedHandler , value); }
                // Only the first add that finds the flag at 0 calls Subscribe.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_ShouldShowNewsNotificationsChangedHandler = (ShouldShowNewsNotificationsChangedHandler) Delegate.Remove(m_ShouldShowNewsNotificationsChangedHandler, value); }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_ShouldShowNewsNotificationsChangedEvent([ MarshalAs( UnmanagedType.U1 ) ] bool shouldShowNow)
        {
            // Take a local copy so the check and the call cannot be split by a concurrent remove.
            ShouldShowNewsNotificationsChangedHandler onEvent = m_ShouldShowNewsNotificationsChangedHandler;
            if (onEvent != null)
            {
                onEvent(shouldShowNow);
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// This event is generated when value for showing news notification is changed.<br/>
        /// GUI should synchronize it's value of showing news notification variable with shouldShowNow parameter.
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool IShowNewsNotificationsEvents.ShouldShowNewsNotificationsChanged([ MarshalAs( UnmanagedType.U1 ) ] bool shouldShowNow)
        {

            // Exceptions from GUI handlers are given to the interop policy instead of reaching the
            // native caller.
            try 
            {
				raise_ShouldShowNewsNotificationsChangedEvent(shouldShowNow);
			}
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            // The native caller always receives true.
            return true;
        }
        #endregion

        /// <summary>
        /// Empty; a derived class must override it to attach to the native source.
        /// </summary>
        protected virtual void Subscribe()
        {
        } 


        ~ShowNewsNotificationsEvents()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches release the same way.
        /// </summary>
        unsafe protected virtual void Dispose([MarshalAs( UnmanagedType.U1 )] bool disposing)
        {
			if(disposing)
			{
                acuu();
			}
			else
			{
                acuu();
			}
        }
        unsafe public void Dispose()
        {
			try
			{
				Dispose(true);
				// Finalization is suppressed only after Dispose(true) has completed without
				// throwing.
				GC.SuppressFinalize(this);
			}
			finally
			{
				GC.KeepAlive(this);
			}
        }
        unsafe private void ReleaseResources()
        {
				acuu();

        }
        /// <summary>
        /// This event is generated when value for showing news notification is changed.<br/>
        /// GUI should synchronize it's value of showing news notification variable with shouldShowNow parameter.
        /// </summary>
        public delegate void  ShouldShowNewsNotificationsChangedHandler ( [MarshalAs( UnmanagedType.U1 )] bool shouldShowNow);
    }
}
