/*
 * Opaque 72-byte native value; the single long maps only its first 8 bytes.
 */
namespace ATL;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 72), NativeCppClass]
internal struct CAtlComModule
{
	private long value;
}
