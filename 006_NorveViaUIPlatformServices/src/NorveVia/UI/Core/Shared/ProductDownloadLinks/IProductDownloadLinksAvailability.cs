/*
 * Declares per-region queries for Apple store availability and for which user group a region
 * belongs to.
 */
namespace NorveVia.UI.Core.Shared.ProductDownloadLinks
{
    public interface IProductDownloadLinksAvailability
    {
        bool IsAppleStoreAvailable(string region);
        NorveVia.UI.Core.Shared.ProductDownloadLinks.UserGroup GetUserGroup(string region);
    }
    public enum UserGroup
    {
        AllUsers = 0,
        UaPlUsers = 1,
    }
}
