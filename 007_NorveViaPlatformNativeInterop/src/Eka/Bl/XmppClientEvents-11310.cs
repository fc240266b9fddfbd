/*
 * Converts the IXmppClientEvents callback into OnXmppMessageRecievedEvent, passing each received
 * EkaStruct message, together with an IXmppReply, to the handlers. Handlers are added and removed
 * under lock(this), and the first add triggers the Subscribe hook once. OnXmppMessageRecieved
 * forwards both arguments as given, sends any exception to NativeInteropExceptionPolicy and
 * returns true.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class XmppClientEvents : IXmppClientEvents
    {
        private OnXmppMessageRecievedHandler m_OnXmppMessageRecievedHandler;
        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Once this is 1, whether set by add or by SetCleanupFunction, adding more handlers never
        /// calls Subscribe again.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe XmppClientEvents()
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
        /// When several handlers are attached, they run in the order they were added, and each gets
        /// the same message and reply arguments.
        /// </summary>
        public unsafe delegate void OnXmppMessageRecievedHandler(NorveVia.Platform.NativeInterop.Details.EkaStruct message, NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply reply);


        public event OnXmppMessageRecievedHandler OnXmppMessageRecievedEvent
        {
            add
            {
                lock (this) { m_OnXmppMessageRecievedHandler += value; }
                // This is checked after the handler is added, so Subscribe already sees a non-null
                // handler list.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnXmppMessageRecievedHandler -= value; }
                // Removing the last handler leaves m_isSubscribed at 1; nothing here undoes the
                // subscription.
                GC.KeepAlive(this);
            }
        }

        unsafe public void raise_OnXmppMessageRecievedEvent(NorveVia.Platform.NativeInterop.Details.EkaStruct message, NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply reply)
        {
            OnXmppMessageRecievedHandler handler = m_OnXmppMessageRecievedHandler;
            if (handler != null)
            {
                handler(message, reply);
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IXmppClientEvents.OnXmppMessageRecieved(NorveVia.Platform.NativeInterop.Details.EkaStruct message, NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply reply)
        {
            // With no handlers attached, nothing is invoked and the callback still returns true.
            try
            {
                raise_OnXmppMessageRecievedEvent(message, reply);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // Keeps this object reachable until every handler has returned.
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

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseUnmanagedData();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
