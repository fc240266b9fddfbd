/*
 * Mirrors four native control interfaces as opaque 8-byte values, each one long wide, so managed
 * code can hold or pass them without reading their contents.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace bl.feature_usage {
#region "Opaque Structure Types"
	/// <summary>
	/// Shares its name with the public interface in the Eka namespace, but this one lives in
	/// bl.feature_usage and carries no members.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IFeatureUsageControl {
		long opaque;
	}

	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IStructuredFeatureUsageControl {
		long opaque;
	}

	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IUiStatisticsControl {
		long opaque;
	}

	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	internal struct IUiTechnicalStatisticsControl {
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
