/*
 * Defines how a window is shown relative to the active window. ShowDefault is 0, which is also the
 * zero-initialised value.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    public enum WindowShowMode: System.UInt32
    {
        ShowDefault = 0,
        ShowBehindActiveWindow = 1,
        ShowInFrontOfActiveWindow = 2,
    }
}
