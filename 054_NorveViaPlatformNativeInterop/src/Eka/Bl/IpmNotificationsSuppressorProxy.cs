/*
 * Presents a native eka.IObject as IIpmNotificationsSuppressor by handing the object and
 * service-locator pointers to BaseProxy; the class adds nothing beyond that constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class IpmNotificationsSuppressorProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IIpmNotificationsSuppressor
    {
        unsafe internal IpmNotificationsSuppressorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
