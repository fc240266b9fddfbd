/*
 * Interop registration contract. One bool call checks the form, and ResultCode calls test
 * registration and create, apply or read codes.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 2621808704)]
	public interface IRegistrationFacade : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IsRegistrationFormCompleted();

		ResultCode IsRegistered();

		/// <summary>
		/// The created code comes back through the out string, apart from the ResultCode status.
		/// </summary>
		ResultCode CreateRegistrationCode(string email, out string code);

		ResultCode ApplyActivationCode(string code);

		ResultCode GetActivationCode(out string code);
	}
}
