/*
 * Network types. End equals 3, the number of members before it.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksn
{
	public enum KsnNetworkType
	{
		Ksn,

		Kpsn,

		NationalDiscoveryKsn,

		End
	}
}
