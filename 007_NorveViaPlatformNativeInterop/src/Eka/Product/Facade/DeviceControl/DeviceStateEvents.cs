/*
 * Republishes each IDeviceStateEvents.OnDevicesStatesChanged call as OnDevicesStatesChangedEvent,
 * passing on the list of devices whose state changed. The interface method raises the event from a
 * snapshot of the handler delegate, hands any handler exception to NativeInteropExceptionPolicy
 * and then returns true. The first add calls Subscribe once, unless SetCleanupFunction has already
 * set m_isSubscribed to 1.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl
{
  public partial class DeviceStateEvents : IDeviceStateEvents
  {
    public delegate void OnDevicesStatesChangedHandler(IList<DeviceInfo> devicesWithChangedState);
    private OnDevicesStatesChangedHandler m_OnDevicesStatesChangedHandler = null;
    private unsafe CleanupFunctor* m_cleanupFunction = null;
    /// <summary>
    /// Stays 0 until the first add or SetCleanupFunction sets it to 1; no code here sets it back.
    /// </summary>
    private int m_isSubscribed = 0;

    internal unsafe DeviceStateEvents()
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

    public event OnDevicesStatesChangedHandler OnDevicesStatesChangedEvent
    {
      add
      {
        lock (this) { m_OnDevicesStatesChangedHandler = (OnDevicesStatesChangedHandler)System.Delegate.Combine(m_OnDevicesStatesChangedHandler, value); }
        // Only the add that wins the 0-to-1 exchange calls Subscribe. A second handler does not,
        // and neither does an add made after all handlers were removed.
        if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }
      remove
      {
        lock (this) { m_OnDevicesStatesChangedHandler = (OnDevicesStatesChangedHandler)System.Delegate.Remove(m_OnDevicesStatesChangedHandler, value); }
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void raise_OnDevicesStatesChangedEvent(IList<DeviceInfo> devicesWithChangedState)
    {
      // The local copy keeps a concurrent remove from turning the field null between the check and
      // the call; the list argument is passed on as received.
      OnDevicesStatesChangedHandler _E_ = m_OnDevicesStatesChangedHandler;
      if (_E_ != null)
        _E_(devicesWithChangedState);
      System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IDeviceStateEvents.OnDevicesStatesChanged(IList<DeviceInfo> devicesWithChangedState)
    {
      try
      {
        raise_OnDevicesStatesChangedEvent(devicesWithChangedState);
      }
      catch (System.Exception e)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
      }
      System.GC.KeepAlive(this);
      return true;
    }

    protected virtual void Subscribe()
    {
    }

    /// <summary>
    /// disposing is ignored; ReleaseNativeResources runs on both paths.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      ReleaseNativeResources();
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}
