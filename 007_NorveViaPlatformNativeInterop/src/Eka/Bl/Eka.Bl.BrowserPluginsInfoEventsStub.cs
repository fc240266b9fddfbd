/*
 * Lets native code attach a managed IBrowserPluginsInfoEvents handler by setting the target of the
 * GCHandle held in the stub's _Object.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class Module
    {
        internal static unsafe void SetObject_BrowserPluginsInfoEventsCallback(BrowserPluginsInfoEventsStub* impl, IBrowserPluginsInfoEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }
    }
}
