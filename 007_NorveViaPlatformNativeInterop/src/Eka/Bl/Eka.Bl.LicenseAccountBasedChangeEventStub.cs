/*
 * Connects a native account-based license change event to a managed
 * ILicenseAccountBasedChangeEvent. The handler is stored in the stub's GCHandle. The callback
 * converts the native CheckInfo, calls the handler and returns 0 for true or 1 for false.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class Module
    {
        internal static unsafe void SetObject_LicenseAccountBasedChangeEventCallback(LicenseAccountBasedChangeEventStub* impl, ILicenseAccountBasedChangeEvent @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        internal static unsafe Int32 OnAccountBasedChange_LicenseAccountBasedChangeEventCallback(LicenseAccountBasedChangeEventStub* impl, bl.CheckInfo* checkInfo)
        {
            var obj = (ILicenseAccountBasedChangeEvent)impl->_Object;
            // A missing handler also reports 1, so native code cannot tell it apart from a handler
            // that answered false.
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				// The CheckInfo conversion runs inside the try block, so a conversion failure is
				// handled like a handler exception.
				result = obj.OnAccountBasedChange(CheckInfo_From_bl_CheckInfo(checkInfo)) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                // Exceptions go through the exception policy and come back as this fixed code.
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
