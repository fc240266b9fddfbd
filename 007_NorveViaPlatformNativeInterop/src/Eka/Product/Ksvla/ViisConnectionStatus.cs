namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	/// <summary>
	/// Connected and Disabled have no matching member in the report State enum, which stops at
	/// ConnectionRestoring.
	/// </summary>
	public enum ViisConnectionStatus : uint
	{
		Unknown,

		UnavailableFirstTimeWarning,

		UnavailableWarning,

		UnavailableCritical,

		ConnectionRestoring,

		Connected,

		Disabled,

		// The Kes KSVLA service names this one; the code gives no native value, so it takes the
		// next free one.
		MarkedAsUnhealthy
	}
}
