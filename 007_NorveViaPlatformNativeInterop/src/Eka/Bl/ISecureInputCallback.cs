/*
 * Callback passed to ISecureInputService.RegisterInputClient; it receives key press and key
 * release events.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x367bf1f1)]
    public interface ISecureInputCallback : IUnknownInterface
    {
        // Key events
        [return: MarshalAs(UnmanagedType.U1)] bool OnKeyPressed(UInt16 scanCode, UInt16 extScanCode);
        /// <summary>
        /// Like OnKeyPressed, it passes a scan code and an extended scan code as 16-bit unsigned
        /// values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool OnKeyReleased(UInt16 scanCode, UInt16 extScanCode);
    }
}
