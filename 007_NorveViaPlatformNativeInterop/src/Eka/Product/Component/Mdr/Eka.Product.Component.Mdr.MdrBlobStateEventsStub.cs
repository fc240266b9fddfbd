/*
 * Passes native MDR blob state changes to a managed IMdrBlobStateEvents handler. The handler is
 * kept in the stub's GCHandle. The callback converts the native BlobInfo, calls the handler and
 * returns 0 for true or 1 for false.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
    public partial class Module
    {
        internal static unsafe void SetObject_MdrBlobStateEventsCallback(MdrBlobStateEventsStub* impl, IMdrBlobStateEvents @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// mdrBlob is converted inside the try block, so a failed conversion is reported to the
        /// exception policy like a handler failure.
        /// </summary>
        internal static unsafe Int32 OnBlobStateChanged_MdrBlobStateEventsCallback(MdrBlobStateEventsStub* impl, product.component.mdr.BlobInfo* mdrBlob)
        {
            var obj = (IMdrBlobStateEvents)((GCHandle)new IntPtr(impl->_Object)).Target;
            // A cleared GCHandle target returns 1 without touching mdrBlob.
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnBlobStateChanged(BlobInfo_From_Product_Component_Mdr_BlobInfo(mdrBlob)) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                // The exception policy sees the error, and native code gets this fixed code.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
