using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;

internal class ScreenStateDetectorProxy : BaseProxy, IScreenStateDetector
{
    /// <summary>
    /// Construction and disposal are handled entirely by BaseProxy.
    /// </summary>
    internal unsafe ScreenStateDetectorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator)
    {
    }
}
