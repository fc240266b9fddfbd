/*
 * Declares the offer-request contracts. A caller can query AreOfferRequestsAllowed for a
 * RequestKind, then start a purchase or renewal request with an IOfferRequestCallback it
 * implements. Each request returns a Bl.ICancellable, and the outcome comes back through OnSuccess
 * with an OfferBatch or OnError with an int result code. The provider extends IDisposable; the
 * callback does not.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
    using global::NorveVia.Platform.NativeInterop;
    using global::NorveVia.Platform.NativeInterop.Details;
    using global::NorveVia.UI.Core;
    using global::NorveVia.UI.Core.Eka;

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 32222339u)]
    public interface IAcquisitionOfferProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean AreOfferRequestsAllowed(global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.RequestKind requestKind);

        /// <summary>
        /// productCodes is a list of UInt32 codes. applicationType, region and language are Option
        /// wrappers, while estore, country and siteId are plain strings.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.ICancellable RequestPurchaseOffer(global::System.Collections.Generic.IList<global::System.UInt32> productCodes, global::NorveVia.UI.Core.Option<global::System.String> applicationType, global::NorveVia.UI.Core.Option<global::System.String> region, global::NorveVia.UI.Core.Option<global::System.String> language, global::System.String estore, global::System.String country, global::System.String siteId, global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IOfferRequestCallback callback);

        /// <summary>
        /// segmentationOfferExpected crosses as a one-byte bool (MarshalAs U1), like the bool
        /// returns.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.ICancellable RequestRenewalOffer(global::System.String targetTier, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean segmentationOfferExpected, global::System.String country, global::System.String siteId, global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IOfferRequestCallback callback);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3031273032u)]
    public interface IOfferRequestCallback : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        /// <summary>
        /// OnSuccess and OnError each answer with a one-byte bool.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnSuccess(global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.OfferBatch offerBatch);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnError(global::System.Int32 resultCode);
    }

    /// <summary>
    /// Purchase is 0, so default(RequestKind) is Purchase.
    /// </summary>
    public enum RequestKind : uint
    {
        Purchase = 0u,
        Renewal = 1u,
    }

    public enum TermType : uint
    {
        /// <summary>
        /// Infinite is 0, so it is the default.
        /// </summary>
        Infinite = 0u,
        Year = 1u,
        Month = 2u,
        Day = 3u,
    }
}
