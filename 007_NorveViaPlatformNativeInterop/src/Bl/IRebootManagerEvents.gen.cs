/*
 * Gives the native reboot manager events type and its subscription managed layouts of 8 bytes
 * each, each holding one opaque long and nothing else readable.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl {
#region "Opaque Structure Types"
	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IRebootManagerEvents {
		long opaque;
	}

	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IRebootManagerEventsSubscription {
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
