/*
 * Presents a native eka.IObject as IUcpSettingsFacade; its only member is the constructor, which
 * forwards the object and service-locator pointers to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UcpSettingsFacadeProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IUcpSettingsFacade
    {
        unsafe internal UcpSettingsFacadeProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
