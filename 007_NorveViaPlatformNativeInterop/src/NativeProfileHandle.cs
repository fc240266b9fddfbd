/*
 * Opaque 8-byte native value; its long field spans the full size.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeProfileHandle
{
	private long value;
}
