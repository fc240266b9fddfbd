namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
	using global::NorveVia.Platform.NativeInterop.Details;

	/// <summary>
	/// The stored registration form data (the Kart registration service saves, reads and deletes it).
	/// The id is the CRC-32 of product.kart.registration.IRegistrationInfoStorage, the rule the
	/// family's other interface ids follow.
	/// </summary>
	[Interface(Id = 1687867283)]
	public interface IRegistrationInfoStorage : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode GetValue(out global::System.Security.SecureString value);

		ResultCode SetValue(global::System.Security.SecureString value);

		ResultCode DeleteValue();
	}
}
