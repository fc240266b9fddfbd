/*
 * Declares proxies for the firewall control session and its factory; each one only passes the
 * native object and service locator to BaseProxy and adds no members of its own.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.NativeInterop.SEH;
using eka;
using platform;
using HipsFacade;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    internal class FirewallControlSessionProxy : BaseProxy, IFirewallControlSession
    {
        internal unsafe FirewallControlSessionProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator) { }
    }
    internal class FirewallControlSessionFactoryProxy : BaseProxy, IFirewallControlSessionFactory
    {
        internal unsafe FirewallControlSessionFactoryProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator) { }
    }
}
