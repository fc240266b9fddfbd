/*
 * Presents a native object and its service locator as an IAcquisitionOfferProvider by handing both
 * pointers to BaseProxy. All three interface members are implemented explicitly, so they can only
 * be reached through an IAcquisitionOfferProvider reference. Each one throws the exception that
 * NativeObjectCall.Absent() returns instead of calling into the native object.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class AcquisitionOfferProviderProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAcquisitionOfferProvider
    {
        internal AcquisitionOfferProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IAcquisitionOfferProvider.AreOfferRequestsAllowed(global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.RequestKind @requestKind) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// None of the arguments is read: not the product codes, the three Option values, the
        /// store, country and site strings, or the callback. The throw comes first, so a null list
        /// or callback ends the same way as valid input, and no ICancellable is returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IAcquisitionOfferProvider.RequestPurchaseOffer(global::System.Collections.Generic.IList<uint> @productCodes, global::NorveVia.UI.Framework.Eka.Optional.Option<string> @applicationType, global::NorveVia.UI.Framework.Eka.Optional.Option<string> @region, global::NorveVia.UI.Framework.Eka.Optional.Option<string> @language, string @estore, string @country, string @siteId, global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IOfferRequestCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Ends like the purchase request: no renewal data is passed on and the callback is never
        /// invoked.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IAcquisitionOfferProvider.RequestRenewalOffer(string @targetTier, bool @segmentationOfferExpected, string @country, string @siteId, global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IOfferRequestCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
