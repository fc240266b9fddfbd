/*
 * Opaque 8-byte native value; one long field exactly fills its size.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeMailHandle
{
	private long value;
}
