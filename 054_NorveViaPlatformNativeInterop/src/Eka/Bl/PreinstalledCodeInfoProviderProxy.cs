/*
 * Presents a native eka.IObject as IPreinstalledCodeInfoProvider; the constructor only forwards
 * the object and service-locator pointers to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class PreinstalledCodeInfoProviderProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IPreinstalledCodeInfoProvider
    {
        unsafe internal PreinstalledCodeInfoProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
