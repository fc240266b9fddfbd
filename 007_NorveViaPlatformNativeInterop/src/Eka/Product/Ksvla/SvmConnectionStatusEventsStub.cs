/*
 * Opaque 24-byte native block. The single long field only sets 8-byte alignment.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[global::System.Runtime.CompilerServices.NativeCppClass]
	internal struct SvmConnectionStatusEventsStub
	{
		private long alignment;
	}
}
