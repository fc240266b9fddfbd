/*
 * Guard returned by ISilentModeController.EnterSilentMode; Disable reports its result as a
 * one-byte bool, and Dispose releases the guard itself.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x6f70a37e)]
    public interface ISilentModeGuard : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool Disable();
    }
}
