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

		// The Kes KSVLA service names these two; the code gives no native values, so they take the
		// next free ones.
		KsmConnectionEstablished,

		MarkedAsUnhealthy
	}
}
