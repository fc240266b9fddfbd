// Auto-generated code is not under our control.
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <summary>
  /// Contract for the managed sink of product state changes: an event to subscribe to plus the
  /// method that raises it.
  /// </summary>
  public interface IProductStateChangedEvents : NativeLayouts.ISubscriptionCallback, IDisposable
  {
    public event ProductStateChangedEvents.OnProductStateChangedHandler OnProductStateChangedEvent;

    /// <summary>
    /// U1 marshals the bool result as a single byte.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    bool OnProductStateChanged( ProductStateDifference stateDiff );
  }
}
#pragma warning restore 1591
