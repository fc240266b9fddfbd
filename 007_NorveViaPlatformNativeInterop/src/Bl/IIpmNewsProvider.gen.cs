/*
 * Mirrors one native C++ type as an opaque 8-byte value; its lone long field exactly fills the
 * size, so nothing inside is readable.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IIpmNewsProvider {
		long opaque;
	}

#endregion

#region "Interface ID verification"

#endregion

#region "Methods for direct invocation"
#endregion 
#region "OBJTYPE specific methods"
#endregion 

}
