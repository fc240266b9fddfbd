using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    public partial class WindowDisplaySettings
    {
        /// <summary>
        /// A new native record (show mode ShowDefault, no auto close), as Ksde's view launcher passes to show a
        /// window with the default display settings.
        /// </summary>
        public WindowDisplaySettings()
            : this(NativePragueStruct.Create(2517357696u))
        {
        }
    }
}
