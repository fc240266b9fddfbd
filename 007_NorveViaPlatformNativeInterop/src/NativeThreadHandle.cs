/*
 * Opaque 8-byte native value; its long field covers all bytes.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeThreadHandle
{
	private long value;
}
