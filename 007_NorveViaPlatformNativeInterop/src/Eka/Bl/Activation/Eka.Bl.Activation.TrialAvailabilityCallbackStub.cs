/*
 * Bridges a native trial-availability callback to a managed ITrialAvailabilityCallback. SetObject
 * stores the handler in the stub's GCHandle. The callback turns the native vector into a list,
 * calls the handler and maps its bool to a status code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    public unsafe partial class Module
    {
        /// <summary>
        /// Replaces the target of the GCHandle already stored in _Object, so the stub must hold a
        /// valid handle before this runs.
        /// </summary>
        internal static unsafe void SetObject_TrialAvailabilityCallback(TrialAvailabilityCallbackStub* impl, ITrialAvailabilityCallback @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        internal static unsafe Int32 OnTrialAvailabilityReceived_TrialAvailabilityCallbackCallback(TrialAvailabilityCallbackStub* impl, Int32 result, eka.types.aoz* trialAvailability)
        {
            var obj = (ITrialAvailabilityCallback)impl->_Object;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode resultMarshal;
            // The vector is unloaded outside the try block, so an exception here propagates
            // instead of going through the exception policy.
            IList<TrialLicenseInfo> trialAvailabilityMarshal = t__UnloadVectorOfExternalElements_TrialLicenseInfo_from_kl_ucp_licensing_TrialLicenseInfo(trialAvailability);
            try
            {
                // The native result argument is passed through unchanged; true becomes 0 and false
                // becomes 1.
                resultMarshal = obj.OnTrialAvailabilityReceived(result, trialAvailabilityMarshal)
                    ? (eka.result_code.RtlSuccessCode) (0)
                    : (eka.result_code.RtlSuccessCode) (1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                // A handler exception is reported to the policy, and native code gets this fixed
                // code rather than 0 or 1.
                return unchecked((Int32)0x80000072);
            }

            return (Int32)resultMarshal;
		}
    }
}
