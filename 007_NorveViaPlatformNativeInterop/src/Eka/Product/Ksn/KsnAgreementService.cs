/*
 * Agreement services. EnumCOUNT is 2, the number of members before it.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksn
{
	public enum KsnAgreementService : uint
	{
		Requests,

		Statistics,

		EnumCOUNT
	}
}
