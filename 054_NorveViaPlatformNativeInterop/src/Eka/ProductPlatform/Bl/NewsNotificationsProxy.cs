/*
 * Presents a native eka.IObject as INewsNotifications, with a constructor that forwards both
 * native pointers to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    internal class NewsNotificationsProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        INewsNotifications
    {
        unsafe internal NewsNotificationsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
