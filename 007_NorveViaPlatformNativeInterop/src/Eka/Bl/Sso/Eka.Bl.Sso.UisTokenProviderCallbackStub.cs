/*
 * Routes the native success and error results of a UIS token request to a managed
 * IUisTokenProviderCallback. Both callbacks read the handler stored by SetObject from the stub's
 * GCHandle, convert their native response, and map the handler's bool to 0 or 1.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Sso
{
    public partial class Module
    {
        /// <summary>
        /// Later calls replace the handler, because only the GCHandle target changes.
        /// </summary>
        internal static unsafe void SetObject_UisTokenProviderCallbackCallback(UisTokenProviderCallbackStub* impl, IUisTokenProviderCallback @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// Success path: converts the native UisIssueResponse inside the try block, then calls
        /// OnUisTokenProviderSuccess.
        /// </summary>
        internal static unsafe Int32 OnUisTokenProviderSuccess_UisTokenProviderCallbackCallback(UisTokenProviderCallbackStub* impl, bl.sso.UisIssueResponse* response)
        {
            var obj = (IUisTokenProviderCallback)((GCHandle)new IntPtr(impl->_Object)).Target;
            // With no handler attached, returns 1, the same code as a handler that answered false.
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
				result = obj.OnUisTokenProviderSuccess(UisIssueResponse_From_Bl_Sso_UisIssueResponse(response)) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}

        /// <summary>
        /// Error path: mirrors the success path with UisIssueResponseError and
        /// OnUisTokenProviderError on the same handler.
        /// </summary>
        internal static unsafe Int32 OnUisTokenProviderError_UisTokenProviderCallbackCallback(UisTokenProviderCallbackStub* impl, bl.sso.UisIssueResponseError* response)
        {
            var obj = (IUisTokenProviderCallback)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode result;
            try
            {
		    	result = obj.OnUisTokenProviderError(UisIssueResponseError_From_Bl_Sso_UisIssueResponseError(response)) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                // Exceptions during conversion or handling are reported and returned as this fixed
                // code.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)result;
		}
    }
}
