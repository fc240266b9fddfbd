/*
 * Opaque 8-byte native value; its only field, a long, fills it exactly.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeDiskHandle
{
	private long value;
}
