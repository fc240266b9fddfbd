namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	/// <summary>
	/// This has the same 24-byte layout as the other event stubs, kept in step with native code.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[global::System.Runtime.CompilerServices.NativeCppClass]
	internal struct UpdateCompletedSuccessfullyEventsStub
	{
		private long alignment;
		// The GCHandle of the managed events object; offset 8 (after the native vtable) is inferred.
		internal long _Object;
	}
}
