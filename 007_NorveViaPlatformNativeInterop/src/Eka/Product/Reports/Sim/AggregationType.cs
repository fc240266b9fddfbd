/*
 * Aggregation keys: Rule is 0, File 1, RegistryKey 2 and Device 3.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim
{
	public enum AggregationType
	{
		Rule,

		File,

		RegistryKey,

		Device
	}
}
