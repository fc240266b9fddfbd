using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider
{

    /// <summary>
    /// Flags of product component status
    /// </summary>
	public enum Flags : uint
	{	
        /// <summary>
        /// Zero means no flag is set, so the component cannot be started.
        /// </summary>
        None = 0,

        /// <summary>
        /// If flag set it means that product component can be started (required files are exists and valid)
        /// </summary>
        IsRunnable = 1 << 0,
    }
}
