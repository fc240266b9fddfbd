/*
 * Opaque 32-byte native value; the single long maps just the first 8 bytes.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
internal struct tag_cVectorApi
{
	private long value;
}
