/*
 * Facade that starts and stops a screenshot protection session, updates the rectangle to protect,
 * and reports whether Klif is available; each call returns a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Manager of screen control
    /// </summary>
    [Interface(Id = 0x02d75060)]
    public interface ISelfDefenceControlFacade : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool StartScreenshotProtectionSession();
        [return: MarshalAs(UnmanagedType.U1)] bool StopScreenshotProtectionSession();
        /// <summary>
        /// Takes the Rect type declared in ScreenshotProtectionManager, written here with its full
        /// namespace.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool UpdateProtectedRect(NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager.Rect rect);
        [return: MarshalAs(UnmanagedType.U1)] bool IsKlifAvailable();
    }
}
