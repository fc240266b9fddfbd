/*
 * Lets native code attach a managed IXmppClientEvents handler by replacing the target of the
 * GCHandle stored in the stub.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class Module
    {
        internal static unsafe void SetObject_XmppClientEventsCallback(XmppClientEventsStub* impl, IXmppClientEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }
	}
}
