/*
 * Interop query contract whose single call answers, as a one-byte bool, whether an update was ever
 * completed.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 435758260)]
	public interface IUpdateTaskWasEverCompletedChecker : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool WasUpdateEverCompleted();
	}
}
