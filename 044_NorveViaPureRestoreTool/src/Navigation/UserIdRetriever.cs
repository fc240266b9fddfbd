/*
 * Supplies the current Windows user's SID string and whether that user belongs to an
 * administrators group, caching both in static state shared by every instance. The SID is read on
 * first use and kept in a static field, and the admin check runs through a Lazy so it is computed
 * once. GetUserId is not supported and throws.
 */
namespace NorveVia.Pure.RestoreTool.Navigation
{
    using System;
    using System.DirectoryServices.AccountManagement;
    using System.Linq;
    using System.Security.Principal;
    using System.Threading;

    using NorveVia.UI.Core.UserManagement;
    using NorveVia.UI.Framework.Extensions.Exceptions;

    public class UserIdRetriever : IUserIdRetriever
    {
        private static string _currentUserId;
        private static Lazy<bool> CurrentUserAdmin { get; set; } = new Lazy<bool>(GetIsCurrentUserAdmin);

        public string GetUserId()
        {
            throw new System.NotSupportedException();
        }

        public static string GetUserIdFromWindowsIdentity()
        {
            return _currentUserId ?? UpdateCurrentUser();
        }

        public string GetUserIdFromWindowsIdentityEx()
        {
            return GetUserIdFromWindowsIdentity();
        }

        public bool IsCurrentUserAdmin()
        {
            return CurrentUserAdmin.Value;
        }

        private static string UpdateCurrentUser()
        {
            WindowsIdentityProvider identityProvider = new WindowsIdentityProvider();
            string currentUserId = identityProvider.CurrentUserSid;
            // Stores the SID only if none is stored yet; callers that race here each return the
            // value they read themselves.
            Interlocked.CompareExchange(ref _currentUserId, currentUserId, null);

            return currentUserId;
        }

        private static bool GetIsCurrentUserAdmin()
        {
            PrincipalSearchResult<Principal> groups = null;
            try
            {
                using (UserPrincipal user = UserPrincipal.Current)
                {
                    groups = user.GetAuthorizationGroups();
                    // True when any authorization group matches the builtin Administrators, domain
                    // admins, local administrator account or enterprise admins SID.
                    return groups.Any(principal =>
                        principal.Sid.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid) ||
                        principal.Sid.IsWellKnown(WellKnownSidType.AccountDomainAdminsSid) ||
                        principal.Sid.IsWellKnown(WellKnownSidType.AccountAdministratorSid) ||
                        principal.Sid.IsWellKnown(WellKnownSidType.AccountEnterpriseAdminsSid));
                }
            }
            catch (Exception e)
            {
                e.TraceExceptionSuppressed("Can't check if current user is admin");
                // Any failure is traced and treated as not admin, and because the Lazy caches this
                // result, the check is not retried for the rest of the process.
                return false;
            }
            finally
            {
                groups?.Dispose();
            }
        }
    }
}
