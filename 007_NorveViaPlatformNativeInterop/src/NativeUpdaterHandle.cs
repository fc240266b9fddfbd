/*
 * Opaque 8-byte native value; its single long occupies every byte.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeUpdaterHandle
{
	private long value;
}
