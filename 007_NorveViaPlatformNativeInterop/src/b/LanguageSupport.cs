/*
 * Opaque 8-byte native value; one long field fills it exactly.
 */
namespace b;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct LanguageSupport
{
	private long value;
}
