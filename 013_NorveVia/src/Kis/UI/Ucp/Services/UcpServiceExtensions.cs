/*
 * Turns a UCP owner id into a display value plus a flag that tells whether a localized fallback
 * text was substituted for a null or empty id.
 */
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using System.Linq.Expressions;

namespace NorveVia.Kis.UI.Ucp.Services
{
    public static class UcpServiceExtensions
    {
        private const string DefaultOwnerIdKey = "OwnerIdFallback";

        private const string Scope = "UcpWelcome";

        public static (string ownerId, bool isDefault) GetOwnerIdOrDefault(this UcpService ucpService)
        {
            Guard.ArgumentIsNotNull(ucpService);

            return GetOwnerIdOrDefault(ucpService.OwnerId);
        }

        /// <summary>
        /// For example, null or "" gives (fallback text, true), while "abc" gives ("abc", false); a
        /// whitespace-only id counts as a real id.
        /// </summary>
        public static (string ownerId, bool isDefault) GetOwnerIdOrDefault(this string? ownerId)
        {
            return !string.IsNullOrEmpty(ownerId) ?
                (ownerId, false) :
                (GetDefaultOwnerId(), true);
        }

        /// <summary>
        /// Reads the fallback text from the localized resources using the OwnerIdFallback key in
        /// the UcpWelcome scope.
        /// </summary>
        private static string GetDefaultOwnerId() => LocalizedResourcesProvider.GetResourceString(DefaultOwnerIdKey, Scope, false);
    }
}
