/*
 * Interop callback contract with three parameterless notifications about the registration form and
 * its completion. Each one answers with a one-byte bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 1479550621)]
	public interface IRegistrationEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		/// <summary>
		/// No arguments are passed, so an implementer learns only which event fired.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool OnNeedToResendRegistrationForm();

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool OnNeedToShowRegistrationForm();

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool OnRegistrationCompleted();
	}
}
