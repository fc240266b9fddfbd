/*
 * Receives the outcome of an offer request: OnSuccess gets the OfferBatch and OnError gets an int
 * result code, each returning a bool marshaled as one byte.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
	[Interface(Id = 0xB4AD8E48)]
	public interface IOfferRequestCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnSuccess(OfferBatch offerBatch);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnError(int resultCode);
	}
}
