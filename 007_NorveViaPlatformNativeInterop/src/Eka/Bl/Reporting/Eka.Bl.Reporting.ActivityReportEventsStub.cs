/*
 * Relays a parameterless native "changed" notification to a managed IActivityReportEvents handler.
 * The handler is held in the stub's GCHandle, and its bool reply is mapped to 0 or 1.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    public partial class Module
    {
        internal static unsafe void SetObject_ActivityReportEventsCallback(ActivityReportEventsStub* impl, IActivityReportEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// The callback carries no data, so the handler's answer is the only input to the returned
        /// code. For example, true returns 0 and false returns 1.
        /// </summary>
        internal static unsafe Int32 OnChanged_ActivityReportEventsCallback(ActivityReportEventsStub* impl)
        {
            var obj = (IActivityReportEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnChanged() ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                // Handler exceptions are reported to the policy and yield this fixed code.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
