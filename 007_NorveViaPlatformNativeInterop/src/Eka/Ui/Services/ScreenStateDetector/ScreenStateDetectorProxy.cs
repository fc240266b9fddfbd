/*
 * Proxy class for IScreenStateDetector whose constructor passes the native object and service
 * locator to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;

internal class ScreenStateDetectorProxy : BaseProxy, IScreenStateDetector
{
    internal unsafe ScreenStateDetectorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Both members are explicit interface implementations that throw the exception
        /// NativeObjectCall.Absent() returns, without reading the wrapped object.
        /// </summary>
        nint global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector.IScreenStateDetector.GetFullScreenWindowHwnd() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector.ScreenState global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector.IScreenStateDetector.GetScreenState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
