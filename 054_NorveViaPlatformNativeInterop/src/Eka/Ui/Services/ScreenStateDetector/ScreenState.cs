/*
 * Lists screen states with a signed int base so that Unknown can be -1. Desktop is 0 and so the
 * default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector
{
    public enum ScreenState : int
    {
        Unknown = -1,
        Desktop = 0,
        FullScreen = 1,
        ScreenSaver = 2,
        Metro = 3,
    }
}
