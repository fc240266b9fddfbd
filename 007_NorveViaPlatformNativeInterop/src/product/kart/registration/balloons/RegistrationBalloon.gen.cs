/*
 * Mirrors a native balloon type as a 4-byte opaque value whose single int field fills the declared
 * size exactly.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace product.kart.registration.balloons {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 4 )]
	[NativeCppClass]
	internal struct RegistrationBalloon {
		int opaque;
	}

#endregion

#region "Interface ID verification"

#endregion

#region "Methods for direct invocation"
#endregion 
#region "OBJTYPE specific methods"
#endregion 

}
