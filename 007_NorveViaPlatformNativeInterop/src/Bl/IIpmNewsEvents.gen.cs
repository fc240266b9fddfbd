/*
 * Mirrors two native C++ types, a news events type and its subscription, as opaque 8-byte values
 * whose single long field fills the declared size.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IIpmNewsEvents {
		long opaque;
	}

	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IIpmNewsEventsSubscription {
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
