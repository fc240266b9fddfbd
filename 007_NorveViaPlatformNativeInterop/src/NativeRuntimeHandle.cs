/*
 * Opaque 8-byte native value; its single long field takes all 8 bytes.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeRuntimeHandle
{
	private long value;
}
