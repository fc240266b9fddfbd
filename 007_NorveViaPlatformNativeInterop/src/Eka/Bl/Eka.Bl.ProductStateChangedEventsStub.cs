/*
 * Forwards native product-state-change notifications to a managed IProductStateChangedEvents
 * handler. SetObject fills the stub's GCHandle, and the callback reads it back, converts the state
 * difference, and reports the handler's bool as 0 (true) or 1 (false).
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class Module
    {
        internal static unsafe void SetObject_ProductStateChangedEventsCallback(ProductStateChangedEventsStub* impl, IProductStateChangedEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        internal static unsafe Int32 OnProductStateChanged_ProductStateChangedEventsCallback(ProductStateChangedEventsStub* impl, bl.ProductStateDifference* stateDiff)
        {
            // Resolves the handler through GCHandle.Target, the object last set by SetObject. A
            // cleared target yields null and takes the early return.
            var obj = (IProductStateChangedEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				// Converting stateDiff inside the try block routes conversion failures to the same
				// exception policy as handler failures.
				result = obj.OnProductStateChanged(ProductStateDifference_From_bl_ProductStateDifference(stateDiff)) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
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
