/*
 * Declares screen-state queries. One returns the full-screen window's handle as an IntPtr; the
 * other returns a ScreenState value from this namespace.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using NorveVia.Platform.NativeInterop.Eka;

using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector
{
    [Interface(
        Id = 414222665u
    )]
    public interface IScreenStateDetector : IDisposable, IUnknownInterface
    {
        IntPtr GetFullScreenWindowHwnd();
        ScreenState GetScreenState();
    }
}
