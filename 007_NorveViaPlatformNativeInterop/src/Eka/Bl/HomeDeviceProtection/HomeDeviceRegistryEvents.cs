using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    /// <summary>
    /// The client-side sink of IHomeDeviceRegistryEvents: each native notice is passed on as its event (written from
    /// its callers, as OpenPortsScannerEvents). Exceptions from subscribers go to the interop policy
    /// so none reach native code; true is returned either way.
    /// </summary>
    public partial class HomeDeviceRegistryEvents : IHomeDeviceRegistryEvents
    {
        public delegate void DeviceAddedHandler(DeviceInformation devcie);

        public delegate void DeviceRemovedHandler(DeviceInformation devcie);

        public delegate void DeviceChangedHandler(DeviceInformation devcie);

        public event DeviceAddedHandler DeviceAddedEvent;

        public event DeviceRemovedHandler DeviceRemovedEvent;

        public event DeviceChangedHandler DeviceChangedEvent;

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IHomeDeviceRegistryEvents.DeviceAdded(DeviceInformation devcie)
        {
            try
            {
                DeviceAddedEvent?.Invoke(devcie);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IHomeDeviceRegistryEvents.DeviceRemoved(DeviceInformation devcie)
        {
            try
            {
                DeviceRemovedEvent?.Invoke(devcie);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IHomeDeviceRegistryEvents.DeviceChanged(DeviceInformation devcie)
        {
            try
            {
                DeviceChangedEvent?.Invoke(devcie);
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
