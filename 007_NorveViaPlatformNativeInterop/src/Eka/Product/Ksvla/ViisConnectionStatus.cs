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

		Disabled
	}
}
