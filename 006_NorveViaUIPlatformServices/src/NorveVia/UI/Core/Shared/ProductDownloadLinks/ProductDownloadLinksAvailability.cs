using System;

namespace NorveVia.UI.Core.Shared.ProductDownloadLinks
{
	/// <summary>
	/// Product download links availability
	/// </summary>
	public sealed class ProductDownloadLinksAvailability : IProductDownloadLinksAvailability
	{
		/// <summary>
		/// AppleStore availability by specific region
		/// </summary>
		public bool IsAppleStoreAvailable(string region)
		{
			return GetUserGroup(region) == UserGroup.AllUsers;
		}

		/// <summary>
		/// Get link availability by specific region
		/// </summary>
		public UserGroup GetUserGroup(string region)
		{
			// A missing or blank region gets the unrestricted group.
			if (string.IsNullOrWhiteSpace(region))
			{
				return UserGroup.AllUsers;
			}

			// Only UA and PL, in any letter case, are limited to UaPlUsers, which also hides
			// the Apple Store link.
			return region.Equals("UA", StringComparison.OrdinalIgnoreCase) || region.Equals("PL", StringComparison.OrdinalIgnoreCase)
				? UserGroup.UaPlUsers
				: UserGroup.AllUsers;
		}
	}
}
