/*
 * Native interface for requesting purchase and renewal offers. AreOfferRequestsAllowed answers for
 * a given RequestKind. Each request hands back an ICancellable handle for that request and reports
 * its outcome through the IOfferRequestCallback it was given.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
	[Interface(Id = 0x01EBAC83)]
	public interface IAcquisitionOfferProvider : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// MarshalAs U1 makes the bool cross the native boundary as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool AreOfferRequestsAllowed(NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.RequestKind requestKind);

		/// <summary>
		/// applicationType, region and language are Option values that may be empty, while estore,
		/// country and siteId are plain strings.
		/// </summary>
		ICancellable RequestPurchaseOffer(IList<uint> productCodes, NorveVia.UI.Framework.Eka.Optional.Option<string> applicationType, NorveVia.UI.Framework.Eka.Optional.Option<string> region, NorveVia.UI.Framework.Eka.Optional.Option<string> language, string estore, string country, string siteId, NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IOfferRequestCallback callback);

		ICancellable RequestRenewalOffer(string targetTier, [MarshalAs(UnmanagedType.U1)] bool segmentationOfferExpected, string country, string siteId, NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IOfferRequestCallback callback);
	}
}
