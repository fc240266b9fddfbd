/*
 * Proxy for a native object exposed as IUcpPreinstalledCredentialsRegistration; the constructor
 * only passes the object and locator pointers to BaseProxy.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class UcpPreinstalledCredentialsRegistrationProxy : BaseProxy, IUcpPreinstalledCredentialsRegistration
    {
        internal unsafe UcpPreinstalledCredentialsRegistrationProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
