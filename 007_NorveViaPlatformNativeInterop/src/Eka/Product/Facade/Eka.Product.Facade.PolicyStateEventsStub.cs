/*
 * Forwards native policy state changes to a managed IPolicyStateEvents handler found through the
 * stub's GCHandle. It maps the handler's bool to 0 for true or 1 for false.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    public partial class Module
    {
        internal static unsafe Int32 OnChangeState_PolicyStateEventsCallback(PolicyStateEventsStub* impl, eka.aop* state)
        {
            var obj = (IPolicyStateEvents)((System.Runtime.InteropServices.GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				// The state pointer is dereferenced and cast to BlCancelPolicyState, so the two
				// enums must have matching numeric values.
				result = obj.OnChangeState((BlCancelPolicyState)(*state)) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                // Exceptions are reported to the policy and returned as this fixed code.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
        }
    }
}
