/*
 * Exposes a native purchase URL provider as IPurchaseUrlProvider through BaseProxy. Both explicit
 * members throw the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class PurchaseUrlProviderProxy : BaseProxy, IPurchaseUrlProvider
    {
        internal unsafe PurchaseUrlProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// actionParams is not read, and neither member returns an IPurchaseAction, so no
        /// PurchaseActionProxy is reached this way.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProvider.GetPurchaseAction(global::NorveVia.Platform.NativeInterop.Eka.Bl.PurchaseActionParams @actionParams) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProvider.GetMainOfferAction() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
