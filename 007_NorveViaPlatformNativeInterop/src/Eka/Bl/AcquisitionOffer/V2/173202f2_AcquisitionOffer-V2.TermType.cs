/*
 * Offer term unit as uint: 0 Infinite, then Year, Month, Day.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
	public enum TermType : uint
	{
		Infinite = 0u,
		Year = 1u,
		Month = 2u,
		Day = 3u
	}
}
