/*
 * Mirrors a native notification data type as a 4-byte opaque value; its int field exactly fills
 * the declared size, so no padding is added.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl.notification_center {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 4 )]
	[NativeCppClass]
	internal struct IpmNewsNotificationData {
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
