namespace NorveVia.Platform.NativeInterop.Eka.Bl.Migration
{
	/// <summary>
	/// Values are listed out of numeric order. They must match the native values, not their
	/// position in the list.
	/// </summary>
	public enum ProductToInstall : uint
	{
		/// <summary>
		/// ZALSALIO is 1.
		/// </summary>
		ZALSALIO = 0x00000001,
		/// <summary>
		/// KSDE is 0, which is also the default of an uninitialised value.
		/// </summary>
		KSDE = 0x00000000
	}
}
