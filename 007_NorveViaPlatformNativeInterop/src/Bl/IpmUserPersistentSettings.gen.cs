/*
 * Mirrors two native settings types as opaque blocks of 56 and 40 bytes; each declares only a
 * long, and the explicit Size pads the rest so the managed size matches.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 56 )]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct InternalIpmUserPersistentSettings {
		long opaque;
	}

	[StructLayout( LayoutKind.Sequential, Size = 40 )]
	[NativeCppClass]
	internal struct IpmMultiUserPersistentSettings {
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
