/*
 * Interop licensing check of whether a task type, or a named profile of that type, is allowed.
 * Both calls return a ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 882463551)]
	public interface IAllowedTasksManager : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode IsTaskTypeAllowed(string taskType);

		ResultCode IsProfileAllowed(string taskType, string profileName);
	}
}
