/*
 * Turns native OnErrorReportCreated callbacks into a .NET event. A handler added to
 * OnErrorReportCreatedEvent is combined under a lock, and the first add while m_isSubscribed is
 * still 0 calls Subscribe. The callback then invokes raise_OnErrorReportCreatedEvent, which copies
 * the delegate and calls it. Exceptions from handlers go to NativeInteropExceptionPolicy, and the
 * callback still returns true. Dispose and the finalizer both end in the same call.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;

    public partial class ErrorReportNotifications      : IErrorReportNotifications
    {
        /// <summary>
        /// Multicast delegate holding every added handler. Each add or remove replaces it rather
        /// than changing it in place.
        /// </summary>
        private OnErrorReportCreatedHandler m_OnErrorReportCreatedHandler;
        unsafe private CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// A value of 0 means Subscribe has not run. SetCleanupFunction or the first event add
        /// moves it to 1, and nothing here sets it back.
        /// </summary>
        private int m_isSubscribed;

        unsafe internal ErrorReportNotifications()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Because the flag is set here, a later first add finds 1 and skips Subscribe.
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        #region OnErrorReportCreatedEvent

        /// <summary>
        /// Called when error report was created, type and folder of report is determined
        /// </summary>
        public event OnErrorReportCreatedHandler OnErrorReportCreatedEvent
        {
            add
            {
                lock (this) { m_OnErrorReportCreatedHandler = (OnErrorReportCreatedHandler) Delegate.Combine(m_OnErrorReportCreatedHandler , value); }
                // CompareExchange lets only the thread that sees 0 call Subscribe, so two
                // concurrent first adds produce a single call.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                // m_isSubscribed stays 1 even after the last handler is removed, so adding a
                // handler again never calls Subscribe a second time.
                lock (this) { m_OnErrorReportCreatedHandler = (OnErrorReportCreatedHandler) Delegate.Remove(m_OnErrorReportCreatedHandler, value); }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_OnErrorReportCreatedEvent(ReportType reportType, string filesFodlerPath)
        {
            // Copying to a local stops a concurrent remove from nulling the field between the null
            // check and the call.
            OnErrorReportCreatedHandler onEvent = m_OnErrorReportCreatedHandler;
            if (onEvent != null)
            {
                onEvent(reportType, filesFodlerPath);
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Called when error report was created, type and folder of report is determined
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool IErrorReportNotifications.OnErrorReportCreated(ReportType reportType, string filesFodlerPath)
        {

            try 
            {
				raise_OnErrorReportCreatedEvent(reportType, filesFodlerPath);
			}
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            return true;
        }
        #endregion

        protected virtual void Subscribe()
        {
        } 


        ~ErrorReportNotifications()
        {
            Dispose(false);
        }

        unsafe protected virtual void Dispose([MarshalAs( UnmanagedType.U1 )] bool disposing)
        {
			if(disposing)
			{
                acuq();
			}
			else
			{
                acuq();
			}
        }
        unsafe public void Dispose()
        {
			try
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			finally
			{
				GC.KeepAlive(this);
			}
        }
        unsafe private void ReleaseResources()
        {
				acuq();

        }
        /// <summary>
        /// Called when error report was created, type and folder of report is determined
        /// </summary>
        public delegate void  OnErrorReportCreatedHandler (ReportType reportType, string filesFodlerPath);
    }
}
