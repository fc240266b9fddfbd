/*
 * Exposes a native object as ITierProvider via BaseProxy. The current-tier and previous-tier
 * getters both throw the exception from NativeObjectCall.Absent(), so neither out tier id is
 * assigned for the caller.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class TierProviderProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, ITierProvider
    {
        internal TierProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ITierProvider.GetCurrentTier(out uint @tierId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Has the same shape as GetCurrentTier: a ResultCode plus an unsigned out id.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ITierProvider.GetPreviousTier(out uint @previousTierId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
