/*
 * Presents an eka.IObject pointer as ISubscriptionUrlProvider. The constructor hands both native
 * pointers to BaseProxy, and each of the four interface members throws the exception that
 * NativeObjectCall.Absent() returns instead of producing a URL or flag.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal class SubscriptionUrlProviderProxy : BaseProxy, ISubscriptionUrlProvider
    {
        internal unsafe SubscriptionUrlProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// These are explicit implementations, callable only through an ISubscriptionUrlProvider
        /// reference.
        /// </summary>
        string ISubscriptionUrlProvider.GetPurchaseUrl(PurchaseUrl urlType, string controlItem) => throw NativeObjectCall.Absent();

        string ISubscriptionUrlProvider.GetPurchaseUrlForAcquisitionOffer(PurchaseUrl urlType, string controlItem, string offerId, string siteId) => throw NativeObjectCall.Absent();

        bool ISubscriptionUrlProvider.IsIpmCampaignExists(PurchaseUrl urlType) => throw NativeObjectCall.Absent();

        string ISubscriptionUrlProvider.GetProviderUrl() => throw NativeObjectCall.Absent();
    }
}
