using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    /// <summary>
    /// The client-side sink of IOpenPortsScannerEvents: each native notice is passed on as
    /// OpenPortsInfoChangedEvent (written from its callers, as WlanAccessLimitationStatusEvents).
    /// </summary>
    public partial class OpenPortsScannerEvents : IOpenPortsScannerEvents
    {
        public delegate void OpenPortsInfoChangedHandler();

        public event OpenPortsInfoChangedHandler OpenPortsInfoChangedEvent;

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Exceptions from subscribers go to the interop policy so none reach native code; true is
        /// returned either way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IOpenPortsScannerEvents.OpenPortsInfoChanged()
        {
            try
            {
                OpenPortsInfoChangedEvent?.Invoke();
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
