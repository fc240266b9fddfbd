/*
 * Interop contract with three parameterless calls for the start, failure and success of sending
 * the registration form. Each returns a ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 1795942968)]
	public interface IRegistrationProgressNotifications : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode OnRegistrationStarting();

		ResultCode OnRegistrationFormSendFailed();

		ResultCode OnRegistrationFormSendSucceeded();
	}
}
