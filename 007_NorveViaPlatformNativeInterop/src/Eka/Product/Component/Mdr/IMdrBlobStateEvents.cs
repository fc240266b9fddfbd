// Auto-generated code is not under our control.
#pragma warning disable 1591

using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
  /// <summary>
  /// Event plus raising method for blob state changes; MdrBlobStateEvents implements it.
  /// </summary>
  public interface IMdrBlobStateEvents : NativeLayouts.ISubscriptionCallback, IDisposable
  {
    public event MdrBlobStateEvents.OnBlobStateChangedHandler OnBlobStateChangedEvent;

    /// <summary>
    /// The bool result crosses to native code as one byte (U1).
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    bool OnBlobStateChanged( BlobInfo mdrBlob );
  }
}
#pragma warning restore 1591
