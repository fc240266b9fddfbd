/*
 * Opaque 8-byte native value; its single long matches the struct size.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeStorageHandle
{
	private long value;
}
