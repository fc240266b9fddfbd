using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	/// <summary>
	/// Represent interface to work with product passwords.
	/// </summary>
	[Interface(Id = 3689448466)]
	public interface IPasswordGenerator : IUnknownInterface, System.IDisposable
	{
        /// <summary>
        /// Create password with provided configuration.
        /// </summary>
        /// <param name="config">Password generate configuration.</param>
        /// <returns>Generated password.</returns>
        string GeneratePassword(PasswordGeneratorConfig config);
	}
}
