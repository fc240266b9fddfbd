/*
 * Product kinds used by the certificate calls: MmcPlugin is 0 and Kes is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis
{
	public enum ProductType
	{
		MmcPlugin,

		Kes
	}
}
