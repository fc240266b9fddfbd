/*
 * Numbers products 0 to 7; SupportedProductCount is 8, equal to the count of members before it.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct
{
	public enum Id : uint
	{
		Kis = 0x00000000,
		Zalsalio2 = 0x00000001,
		KidSafe1 = 0x00000002,
		Ksde = 0x00000003,
		Saas = 0x00000004,
		Kfp = 0x00000005,
		Kes = 0x00000006,
		Zennonix = 0x00000007,
		SupportedProductCount = 0x00000008
	}
}
