namespace NorveVia.Platform.NativeInterop.Eka.PasswordProtection
{
	/// <summary>
	/// Holds no state and exposes only a parameterless constructor.
	/// </summary>
	public class PasswordHasher
	{
		public PasswordHasher()
		{
		}
	}
}
