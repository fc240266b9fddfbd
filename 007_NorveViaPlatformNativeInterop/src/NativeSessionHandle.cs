/*
 * Opaque 8-byte native value; its lone long field fills it.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeSessionHandle
{
	private long value;
}
