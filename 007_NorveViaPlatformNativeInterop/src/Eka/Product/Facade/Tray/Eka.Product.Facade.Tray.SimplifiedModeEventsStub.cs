/*
 * Bridges three native simplified-mode notifications to a managed ISimplifiedModeEvents handler.
 * The handler is activation, deactivation, and a change in tray icon visibility. SetObject stores
 * the handler in the stub's GCHandle. Each callback reads it back, calls the matching method, and
 * converts the bool reply to 0 for true or 1 for false.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    public partial class Module
    {
        /// <summary>
        /// All three callbacks use the handler set here, so replacing it redirects every
        /// notification at once.
        /// </summary>
        internal static unsafe void SetObject_SimplifiedModeEventsCallback(SimplifiedModeEventsStub* impl, ISimplifiedModeEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// Activation carries no data. If no handler is attached, it returns 1, the same code as a
        /// false reply.
        /// </summary>
        internal static unsafe Int32 OnActivated_SimplifiedModeEventsCallback(SimplifiedModeEventsStub* impl)
        {
            var obj = (ISimplifiedModeEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnActivated() ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
        }

        /// <summary>
        /// Deactivation follows the same pattern as activation, calling OnInactivated instead.
        /// </summary>
        internal static unsafe Int32 OnInactivated_SimplifiedModeEventsCallback(SimplifiedModeEventsStub* impl)
        {
            var obj = (ISimplifiedModeEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnInactivated() ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
        }

        /// <summary>
        /// show is marshalled as a one-byte bool and passed to the handler unchanged.
        /// </summary>
        internal static unsafe Int32 OnTrayIconShowStateChanged_SimplifiedModeEventsCallback(SimplifiedModeEventsStub* impl, [MarshalAs(UnmanagedType.U1)] bool show)
        {
            var obj = (ISimplifiedModeEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnTrayIconShowStateChanged(show) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                // Handler exceptions are reported through the policy in each callback and come
                // back as this fixed code.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
