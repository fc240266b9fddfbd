/*
 * Offer request kind as uint, as passed to AreOfferRequestsAllowed: 0 Purchase, 1 Renewal, 2
 * IpmPurchase.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
	public enum RequestKind : uint
	{
		Purchase = 0u,
		Renewal = 1u,
		IpmPurchase = 2u
	}
}
