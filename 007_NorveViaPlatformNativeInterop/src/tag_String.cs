/*
 * Opaque 16-byte native value; the long field covers only its first 8 bytes.
 */
namespace NorveVia.Platform.NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
internal struct tag_String
{
	private long value;
}
