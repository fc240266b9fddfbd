/*
 * Opaque 8-byte native value; one long field takes its full size.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeUpdateHandle
{
	private long value;
}
