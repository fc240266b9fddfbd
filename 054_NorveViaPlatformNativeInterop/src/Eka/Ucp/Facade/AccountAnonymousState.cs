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
		// The starting value part 055 hands to GetAnonymousState; the code gives no equal: next free value.
		NotEnableAnonymous = 3,
	}
}
