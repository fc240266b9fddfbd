using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// This proxy has no members of its own beyond what BaseProxy provides.
    /// </summary>
    internal class SsoOptionsAvailabilityProviderProxy : BaseProxy, ISsoOptionsAvailabilityProvider
    {
        internal unsafe SsoOptionsAvailabilityProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
