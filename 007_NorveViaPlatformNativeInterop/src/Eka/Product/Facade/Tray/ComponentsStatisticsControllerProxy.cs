/*
 * Implements IComponentsStatisticsController on BaseProxy; the constructor only forwards the
 * native object and service locator pointers to the base class.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
  internal class ComponentsStatisticsControllerProxy : BaseProxy, IComponentsStatisticsController
  {
    internal unsafe ComponentsStatisticsControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
