/*
 * Declares one native call that passes a KsnSegment value together with its name string. It gets
 * back a bool marshalled as a single byte.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

[Interface(Id = 0x04B16AEB)]
public interface IKsnNotificationsControl : IUnknownInterface, IDisposable
{
  [return: MarshalAs(UnmanagedType.U1)]
  bool AcceptSwitchKsnRegionNotification(KsnSegment ksnSegment, string ksnSegmentName);
}
