/*
 * Relays native restriction changes to a managed ISideBySideProtectionEvents handler. SetObject
 * stores the handler in the stub's GCHandle, and the callback reads it back and reports its bool
 * reply as 0 (true) or 1 (false).
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class Module
    {
        internal static unsafe void SetObject_SideBySideProtectionEventsCallback(SideBySideProtectionEventsStub* impl, ISideBySideProtectionEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// isRestricted is marshalled as a one-byte bool and passed to the handler as is. A missing
        /// handler returns 1.
        /// </summary>
        internal static unsafe Int32 OnRestrictedChanged_SideBySideProtectionEventsCallback(SideBySideProtectionEventsStub* impl, [MarshalAs(UnmanagedType.U1)] bool isRestricted)
        {
            var obj = (ISideBySideProtectionEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnRestrictedChanged(isRestricted) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                // Exceptions from the handler are reported to the policy, and native code receives
                // this fixed code.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
