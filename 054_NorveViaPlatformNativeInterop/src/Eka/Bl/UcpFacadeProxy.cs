using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Proxy for the facade; the object and locator are held by the base.
    /// </summary>
    internal class UcpFacadeProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IUcpFacade
    {
        unsafe internal UcpFacadeProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
