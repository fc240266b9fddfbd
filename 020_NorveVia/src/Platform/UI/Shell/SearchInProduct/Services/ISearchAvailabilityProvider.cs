/*
 * Answers whether in-product search is available, through a method call rather than a property.
 */
namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public interface ISearchAvailabilityProvider
    {
        bool IsAvailable();
    }
}
