/*
 * Wraps a native object as INewsNotifications through BaseProxy. Its single query throws the
 * exception from NativeObjectCall.Absent(), so it returns no bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    internal class NewsNotificationsProxy : BaseProxy,  INewsNotifications
    {
        /// <summary>
        /// Forwards both pointers to BaseProxy.
        /// </summary>
        unsafe internal NewsNotificationsProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }


        bool INewsNotifications.ShouldShowNewsNotifications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
