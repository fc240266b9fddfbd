namespace NorveVia.Platform.NativeInterop.Eka.Garratra
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Proxy over a native provider object; the pointers are handed to BaseProxy unchanged.
    /// </summary>
    internal class LocationsProviderProxy : BaseProxy, ILocationsProvider
    {
        internal unsafe LocationsProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
