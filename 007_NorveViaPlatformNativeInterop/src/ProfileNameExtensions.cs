namespace NorveVia.Platform.NativeInterop
{
	/// <summary>
	/// <see cref="ProfileNameConverter.NativeNameToString"/> as its callers write it, on the value.
	/// </summary>
	public static class ProfileNameExtensions
	{
		public static string NativeNameToString(this ProfileName name)
		{
			return ProfileNameConverter.NativeNameToString(name);
		}
	}
}
