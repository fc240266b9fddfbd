/*
 * Passes a native object pointer and its service locator to BaseProxy, typed as
 * INotificationSettingsFacadeFactory, and the body holds only the constructor.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  /// <inheritdoc/>
  internal class NotificationSettingsFacadeFactoryProxy : BaseProxy, INotificationSettingsFacadeFactory
  {
    internal unsafe NotificationSettingsFacadeFactoryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
