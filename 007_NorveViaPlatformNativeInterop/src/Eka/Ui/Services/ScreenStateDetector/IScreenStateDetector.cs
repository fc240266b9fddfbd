/*
 * Declares a disposable interface that returns the handle of a full-screen window as an nint, and
 * returns the current ScreenState.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;

[Interface(Id = 414222665u)]
public interface IScreenStateDetector : IUnknownInterface, IDisposable
{
    nint GetFullScreenWindowHwnd();

    ScreenState GetScreenState();
}
