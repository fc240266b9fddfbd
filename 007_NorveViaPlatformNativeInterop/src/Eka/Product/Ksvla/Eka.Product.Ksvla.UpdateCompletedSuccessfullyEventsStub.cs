/*
 * Forwards a native "update completed" notification to a managed
 * IUpdateCompletedSuccessfullyEvents handler. SetObject keeps the handler in the stub's GCHandle.
 * The callback reads it back and reports the handler's bool as 0 or 1.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    public partial class Module
    {
        /// <summary>
        /// Changes only the GCHandle target, so the stub must already hold an allocated handle.
        /// </summary>
        internal static unsafe void SetObject_UpdateCompletedSuccessfullyEventsCallback(UpdateCompletedSuccessfullyEventsStub* impl, IUpdateCompletedSuccessfullyEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        internal static unsafe Int32 OnUpdateCompletedSuccessfully_UpdateCompletedSuccessfullyEventsCallback(UpdateCompletedSuccessfullyEventsStub* impl)
        {
            var obj = (IUpdateCompletedSuccessfullyEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            // A missing handler returns 1, the same code a handler produces by returning false.
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnUpdateCompletedSuccessfully() ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                // If the handler throws, the exception is reported and native code gets this fixed
                // code.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
