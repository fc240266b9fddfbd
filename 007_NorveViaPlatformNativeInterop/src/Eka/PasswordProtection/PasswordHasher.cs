namespace NorveVia.Platform.NativeInterop.Eka.PasswordProtection
{
	/// <summary>
	/// Holds no state; the hashing is the native product's (its salt and hash format), so with no
	/// native host its members throw.
	/// </summary>
	public class PasswordHasher
	{
		public PasswordHasher()
		{
		}

		// The settings pages' calls (PasswordProtectionSettingsViewModel): a new salt and the hash of the password with it.
		public bool CreateHash(global::System.Security.SecureString password, out string hash, out string salt) => throw Details.NativeObjectCall.Absent();

		// The hash of the password with a stored salt.
		public bool CalculateHash(global::System.Security.SecureString password, string salt, out string hash) => throw Details.NativeObjectCall.Absent();
	}
}
