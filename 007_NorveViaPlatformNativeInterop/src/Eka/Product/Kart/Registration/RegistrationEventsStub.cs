/*
 * Opaque 24-byte native block. Its one declared long field only gives the struct 8-byte alignment.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[global::System.Runtime.CompilerServices.NativeCppClass]
	internal struct RegistrationEventsStub
	{
		private long alignment;
	}
}
