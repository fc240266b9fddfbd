/*
 * Wraps a native object as ISafeKidsInitializationNotification through BaseProxy.
 * SafeKidsInitialized, implemented explicitly, throws the NativeObjectCall.Absent() exception, so
 * the notification never returns true or false.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafekidsIntegration
{
    internal class SafeKidsInitializationNotificationProxy : BaseProxy, ISafeKidsInitializationNotification
    {
        internal unsafe SafeKidsInitializationNotificationProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.SafekidsIntegration.ISafeKidsInitializationNotification.SafeKidsInitialized() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
