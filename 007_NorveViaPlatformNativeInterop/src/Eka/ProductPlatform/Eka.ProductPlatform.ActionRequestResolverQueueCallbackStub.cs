/*
 * Forwards native queue-change notifications to a managed IActionRequestResolverQueueCallback. The
 * callback reads the handler from the stub's GCHandle and returns 0 or 1 from its bool reply.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public unsafe partial class Module
    {
        internal static unsafe Int32 OnQueueChanged_ActionRequestResolverQueueCallbackCallback(ActionRequestResolverQueueCallbackStub* impl)
        {
            var obj = (IActionRequestResolverQueueCallback)((GCHandle)new IntPtr(impl->_Object)).Target;
            // If the handle has no target, returns 1, as a false reply would.
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnQueueChanged() ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
