/*
 * Mirrors a native preferences events type and its subscription as opaque 8-byte values; each
 * wraps one long, so managed code passes them through without reading them.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IIpmUserPreferencesEvents {
		long opaque;
	}

	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IIpmUserPreferencesEventsSubscription {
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
