/*
 * Reserves a 320-byte block for a native C++ class, marked UnsafeValueType, so managed code can
 * hold it without reading its members.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 320 )]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct GenericNewsItem {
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
