/*
 * Exposes a native object as IKlProductIntegrationServiceFactory through BaseProxy. Its factory
 * method throws instead of creating a service.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Provides methods for creating product second installation.
    /// </summary>
    internal class KlProductIntegrationServiceFactoryProxy : BaseProxy,  IKlProductIntegrationServiceFactory
    {
        unsafe internal KlProductIntegrationServiceFactoryProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// productType is a KlProduct.Id. Whatever its value, the body throws the exception from
        /// NativeObjectCall.Absent(), and no IKlProductIntegrationService is returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationServiceFactory.CreateIntegrationService(global::NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct.Id @productType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
