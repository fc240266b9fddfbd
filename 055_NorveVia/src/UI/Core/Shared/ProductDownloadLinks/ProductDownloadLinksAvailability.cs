namespace NorveVia.UI.Core.Shared.ProductDownloadLinks
{
    #region

    using System;

    #endregion

    /// <summary> Класс предоставляющий информацию о доступности магазинов для указанного региона </summary>
    public sealed class ProductDownloadLinksAvailability : IProductDownloadLinksAvailability
    {
        #region  'IProductDownloadLinksAvailability' members

        /// <inheritdoc />
        public bool IsAppleStoreAvailable(string region)
        {
            // The Apple store is offered only to the AllUsers group, so it is hidden for the
            // Common regions.
            return GetUserGroup(region) == UserGroup.AllUsers;
        }

        /// <inheritdoc />
        public UserGroup GetUserGroup(string region)
        {
            // An empty or whitespace region falls back to AllUsers.
            if (string.IsNullOrWhiteSpace(region))
            {
                return UserGroup.AllUsers;
            }

            // The comparison ignores case, so "ua" and "Pl" also map to UaPlUsers; every other region
            // is AllUsers.
            var equalsOrdinalIgnoreCase = "UA".Equals(region, StringComparison.OrdinalIgnoreCase) || "PL".Equals(region, StringComparison.OrdinalIgnoreCase);

            UserGroup result;

            if (equalsOrdinalIgnoreCase)
            {
                result = UserGroup.UaPlUsers;
            }
            else
            {
                result = UserGroup.AllUsers;
            }
            return result;
        }

        #endregion
    }
}
