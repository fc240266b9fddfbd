using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// This interface checks whether ArkDrivers is supported by the Windows OS
    /// </summary>
    [Interface(Id = 903059166U)]
    public interface IArkDriversChecker : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Checks whether DeviceGuard is supported by the Windows OS
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool IsDeviceGuardSupported();

        /// <summary>
        /// Checks whether Arkmon is supported by the Windows OS
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool IsArkmonSupported();
    }
}
