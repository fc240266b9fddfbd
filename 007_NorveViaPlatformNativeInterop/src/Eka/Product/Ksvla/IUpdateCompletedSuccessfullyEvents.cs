// Auto-generated code is not under our control.
#pragma warning disable 1591

using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
  /// <summary>
  /// Contract for the managed sink of successful-update notifications, which carry no payload.
  /// </summary>
  public interface IUpdateCompletedSuccessfullyEvents : NativeLayouts.ISubscriptionCallback, IDisposable
  {
    public event UpdateCompletedSuccessfullyEvents.OnUpdateCompletedSuccessfullyHandler OnUpdateCompletedSuccessfullyEvent;

    /// <summary>
    /// Takes no argument, and the bool result is marshaled as one byte.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    bool OnUpdateCompletedSuccessfully();
  }
}
#pragma warning restore 1591
