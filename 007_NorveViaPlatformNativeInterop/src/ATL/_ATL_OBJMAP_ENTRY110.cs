/*
 * Opaque 64-byte native value; the long field spans just the first 8 bytes.
 */
namespace ATL;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64), NativeCppClass]
internal struct _ATL_OBJMAP_ENTRY110
{
	private long value;
}
