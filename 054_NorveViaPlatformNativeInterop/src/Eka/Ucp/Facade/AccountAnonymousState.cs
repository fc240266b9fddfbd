namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	/// <summary>
	/// Values follow declaration order starting at 0, so inserting a member shifts every value
	/// after it and breaks the native mapping.
	/// </summary>
	public enum AccountAnonymousState: uint
	{
		Anonymous,
		Generic,
		Unknown,
	}
}
