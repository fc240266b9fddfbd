/*
 * Interop callback contract with one parameterless notice of a successful update, answered with a
 * one-byte bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 1227905557)]
	public interface IUpdateCompletedSuccessfullyEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnUpdateCompletedSuccessfully();
	}
}
