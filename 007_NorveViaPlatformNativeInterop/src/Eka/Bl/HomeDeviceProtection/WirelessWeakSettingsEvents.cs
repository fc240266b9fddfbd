using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    /// <summary>
    /// The client-side sink of IWirelessWeakSettingsEvents: each native notice is passed on as its event (written from
    /// its callers, as OpenPortsScannerEvents). Exceptions from subscribers go to the interop policy
    /// so none reach native code; true is returned either way.
    /// </summary>
    public partial class WirelessWeakSettingsEvents : IWirelessWeakSettingsEvents
    {
        public delegate void OnWeakSettingsChangedHandler(WirelessNetworkWeakSettings weakSettings);

        public event OnWeakSettingsChangedHandler OnWeakSettingsChangedEvent;

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IWirelessWeakSettingsEvents.OnWeakSettingsChanged(WirelessNetworkWeakSettings weakSettings)
        {
            try
            {
                OnWeakSettingsChangedEvent?.Invoke(weakSettings);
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
