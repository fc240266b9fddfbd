/*
 * Opaque 8-byte native value; the one long field fills it exactly.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeBrowserHandle
{
	private long value;
}
