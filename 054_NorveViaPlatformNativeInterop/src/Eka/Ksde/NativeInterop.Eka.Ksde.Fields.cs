using System;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // The field of the reconnect event that its Equals compares (declared in "another part of this
    // partial class", which no file holds). The balloon that shows the event reads it as a
    // ConnectionStateReason. The native layout gives no offset: the record's only field is read at 0,
    // as a 4-byte native enum.
    public partial class VpnReconnectingStartedEventData
    {
        public unsafe ConnectionStateReason Reason
        {
            get { var result = *(ConnectionStateReason*)GetNativeValue(); GC.KeepAlive(this); return result; }
        }
    }
}
