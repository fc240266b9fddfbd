/*
 * Interop contract that fills a caller-passed ref string with a trial code and returns a
 * ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 67451465)]
	public interface ITrialCodeProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode GetTrialCode(ref string trialCode);
	}
}
