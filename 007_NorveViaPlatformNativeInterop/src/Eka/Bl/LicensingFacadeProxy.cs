using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding ILicensingFacade to a native object through BaseProxy.
    /// </summary>
    internal class LicensingFacadeProxy : BaseProxy, ILicensingFacade
    {
        internal unsafe LicensingFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
