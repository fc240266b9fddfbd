/*
 * Relays native keyboard authorization requests and cancellations to a managed IBadUsbStateEvents
 * handler. SetObject stores the handler in the stub's GCHandle. Each callback reads it back,
 * converts its arguments, and maps the handler's bool to 0 (true) or 1 (false). The id parameter
 * is the same in both callbacks, so a handler can match a cancellation to an earlier request.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    public partial class Module
    {
        internal static unsafe void SetObject_BadUsbStateEventsCallback(BadUsbStateEventsStub* impl, IBadUsbStateEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// The three keyboard strings arrive as native string pointers and are converted only after
        /// the handler is found.
        /// </summary>
        internal static unsafe Int32 OnKeyboardAuthorizationRequest_BadUsbStateEventsCallback(
            BadUsbStateEventsStub* impl, 
            UInt32 id, 
            eka.types.ei* keyboardInstanceId,
            eka.types.ei* keyboardDescription,
            eka.types.ei* keyboardManufacturer)
        {
            var obj = (IBadUsbStateEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
                // Each native string is converted from UTF-8 inside the try block, so a conversion
                // failure is reported to the exception policy.
                result = obj.OnKeyboardAuthorizationRequest(
                    id,
                    System.InteropCommon.MarshUTF8String(keyboardInstanceId),
                    System.InteropCommon.MarshUTF8String(keyboardDescription),
                    System.InteropCommon.MarshUTF8String(keyboardManufacturer))
                    ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
        }

        /// <summary>
        /// The cancellation reason arrives by value rather than by pointer.
        /// </summary>
        internal static unsafe Int32 OnKeyboardAuthorizationCancel_BadUsbStateEventsCallback(BadUsbStateEventsStub* impl, UInt32 id, eka.aot reason)
        {
            var obj = (IBadUsbStateEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;
            
            eka.result_code.RtlSuccessCode result;
            try
            {
                // reason is cast straight to CancellationReason, so both enums must share the same
                // numeric values.
                result = obj.OnKeyboardAuthorizationCancel(id, (CancellationReason)reason)
                ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                // An exception in either callback ends with this fixed code after being reported.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
