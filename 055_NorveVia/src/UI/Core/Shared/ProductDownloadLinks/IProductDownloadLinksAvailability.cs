/*
 * For a region string, reports store availability and the user group.
 */
using System;

namespace NorveVia.UI.Core.Shared.ProductDownloadLinks
{
    public interface IProductDownloadLinksAvailability
    {
        bool IsAppleStoreAvailable(String region);
        UserGroup GetUserGroup(String region);
    }
}
