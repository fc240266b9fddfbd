/*
 * Interop contract that returns the registration page path through an out string, with a
 * ResultCode as status.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 224213256)]
	public interface IRegistrationPagePathProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode GetRegistrationPagePath(out string path);
	}
}
