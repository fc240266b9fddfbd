/*
 * Delivers a finished startup scenario from native code to a managed IStartupScenarioManagerEvents
 * handler. The handler lives in the stub's GCHandle. The callback converts the scenario type and
 * two CheckInfo structures, calls the handler, and turns its bool into 0 or 1.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class Module
    {
        internal static unsafe void SetObject_StartupScenarioManagerEventsCallback(StartupScenarioManagerEventsStub* impl, IStartupScenarioManagerEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// The MarshalAs attribute passes isSucceeded as a one-byte bool. scenarioType is a pointer
        /// that is dereferenced, so it must point to a valid value.
        /// </summary>
        internal static unsafe Int32 OnStartupScenarioFinished_StartupScenarioManagerEventsCallback(StartupScenarioManagerEventsStub* impl, eka.anz* scenarioType, [MarshalAs(UnmanagedType.U1)] bool isSucceeded, licensing.facade.product.CheckInfo* finishInfo, licensing.facade.product.CheckInfo* startInfo)
        {
            var obj = (IStartupScenarioManagerEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
                // Both CheckInfo structures are converted inside the try block, so a failed
                // conversion returns the fixed error code instead of escaping to native code.
                var finishInfoMarshaled = CheckInfo_From_Licensing_Facade_Product_CheckInfo(finishInfo);
                var startInfoMarshaled = CheckInfo_From_Licensing_Facade_Product_CheckInfo(startInfo);
                // The finish info is passed before the start info, matching the handler's
                // parameter order rather than the native one.
                result = obj.OnStartupScenarioFinished(
                    ActivationScenarioType_From_Eka_Bl_ActivationScenarioType(*scenarioType), 
                    isSucceeded,
                    finishInfoMarshaled,
                    startInfoMarshaled)
                    ? (eka.result_code.RtlSuccessCode)(0) 
                    : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                // Any exception from the conversions or the handler ends here after being
                // reported.
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
