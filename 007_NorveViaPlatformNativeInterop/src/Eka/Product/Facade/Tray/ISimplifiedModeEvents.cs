// Auto-generated code is not under our control.
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
  /// <summary>
  /// Contract for simplified-mode notifications: three events and the three methods native code
  /// calls to raise them.
  /// </summary>
  public interface ISimplifiedModeEvents : NativeLayouts.ISubscriptionCallback, IDisposable
  {
    public event SimplifiedModeEvents.OnActivatedHandler OnActivatedEvent;

    public event SimplifiedModeEvents.OnInactivatedHandler OnInactivatedEvent;

    public event SimplifiedModeEvents.OnTrayIconShowStateChangedHandler OnTrayIconShowStateChangedEvent;

    /// <summary>
    /// Each raising method returns a one-byte bool.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    bool OnActivated();

    [return: MarshalAs( UnmanagedType.U1 )]
    bool OnInactivated();

    /// <summary>
    /// The show flag also crosses as a single byte, matching the return value.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    bool OnTrayIconShowStateChanged( [MarshalAs( UnmanagedType.U1 )] bool show );
  }
}
#pragma warning restore 1591
