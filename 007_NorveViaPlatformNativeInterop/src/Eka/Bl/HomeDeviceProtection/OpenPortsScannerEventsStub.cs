/*
 * Reserves a 24-byte sequential block for a native C++ object; the single long field covers only
 * the first eight bytes.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct OpenPortsScannerEventsStub
	{
		private long nativeState;
	}
}
