/*
 * Proxy type implementing IScreenStateDetector over a native object. Its constructor only passes
 * the object and service locator to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector
{
  internal partial class ScreenStateDetectorProxy : Details.BaseProxy, IScreenStateDetector
  {
    internal unsafe ScreenStateDetectorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
