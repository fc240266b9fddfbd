namespace NorveVia.UI.Framework.Eka.NativeServices
{
    /// <summary>
    /// Service locator for the services of the product's remote (service-side) object model;
    /// registered in the container apart from the local locator.
    /// </summary>
    public interface IRemoteServiceLocator : IServiceLocator
    {
    }
}
