// Auto-generated code is not under our control.
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  /// <summary>
  /// Contract for the managed sink of restriction changes in side-by-side protection.
  /// </summary>
  public interface ISideBySideProtectionEvents : NativeLayouts.ISubscriptionCallback, IDisposable
  {
    public event SideBySideProtectionEvents.OnRestrictedChangedHandler OnRestrictedChangedEvent;

    /// <summary>
    /// Both isRestricted and the result cross as one-byte bools.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    bool OnRestrictedChanged( [MarshalAs( UnmanagedType.U1 )] bool isRestricted );
  }
}
#pragma warning restore 1591
