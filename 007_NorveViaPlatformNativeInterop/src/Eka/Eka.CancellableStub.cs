/*
 * Forwards a native cancel request to a managed ICancellable. SetObject stores the handler in the
 * stub's GCHandle. Unlike the bool-returning callbacks, Cancel's ResultCode is returned to native
 * code as an integer.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka
{
    public unsafe partial class Module
    {
        internal static unsafe void SetObject_CancellableCallback(CancellableStub* impl, ICancellable @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// Returns 1 if no handler is attached; otherwise returns the handler's ResultCode as an
        /// integer.
        /// </summary>
        internal static unsafe Int32 Cancel_CancellableCallback(CancellableStub* impl)
        {
            var obj = (ICancellable)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            Int32 result;
            try
            {
                var cancel_result = obj.Cancel();
                // One value is remapped. eImportPartiallySucceded becomes eFail's value, and every
                // other code passes through unchanged.
                result = cancel_result != ResultCode.eImportPartiallySucceded ? (Int32) cancel_result : (Int32) ResultCode.eFail;
            }
            catch (System.Exception exc)
            {
                // Handler exceptions are reported and replaced by this fixed code.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return result;
        }
    }
}
