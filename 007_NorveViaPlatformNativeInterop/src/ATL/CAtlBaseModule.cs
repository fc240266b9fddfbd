/*
 * Opaque 96-byte native value; its one long covers only the first 8 bytes.
 */
namespace ATL;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 96), NativeCppClass]
internal struct CAtlBaseModule
{
	private long value;
}
