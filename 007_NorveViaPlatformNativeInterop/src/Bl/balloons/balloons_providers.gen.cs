/*
 * Reserves opaque blocks of 40 and 328 bytes for two native balloon types; the single long is
 * padded out to each Size, and only the larger carries UnsafeValueType.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl.balloons {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 40 )]
	[NativeCppClass]
	internal struct UnreadNewsBalloon {
		long opaque;
	}

	[StructLayout( LayoutKind.Sequential, Size = 328 )]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct UnreadSingleNewsItemBalloon {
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
