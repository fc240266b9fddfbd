/*
 * Resolves the current user's id from the region's "userId" navigation parameter when present.
 * Otherwise it uses the Windows identity SID, cached in a static field shared by all instances.
 * Admin status is computed once per process from the user's authorization groups and cached in a
 * static Lazy. The static GetUserIdFromWindowsIdentity skips the region lookup and is reachable
 * through the interface via GetUserIdFromWindowsIdentityEx.
 */
using System;
using System.Linq;
using System.Threading;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.WindowsAccounts;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    public class UserIdRetriever : IUserIdRetriever
    {
        /// <summary>
        /// Static and assignable, so a new value changes the key that every instance looks up from
        /// then on.
        /// </summary>
        public static string UserIdParameter = "userId";

        public UserIdRetriever(string regionName, RegionContextParametersRetriever retriever)
        {
            Guard.ArgumentIsNotNull(regionName, nameof(regionName));
            Guard.ArgumentIsNotNull(retriever, nameof(retriever));

            _regionName = regionName;
            _retriever = retriever;
        }

        public string GetUserId()
        {
            // The region parameter wins whenever present, even if it differs from the Windows SID.
            if (!_retriever.TryExtractParameter(UserIdParameter, out string userId, _regionName))
            {
                if (string.IsNullOrEmpty(_currentUserId))
                {
                    UpdateCurrentUser();
                }

                // Reads the shared field rather than UpdateCurrentUser's return, so the value
                // another thread stored first is used.
                userId = _currentUserId;
            }

            NavigationTrace.Tracer.TraceInformation($"Got current user: {userId}");
            return userId;
        }

        public static string GetUserIdFromWindowsIdentity()
        {
            // The SID is queried only until some call has stored it; afterwards the cached value
            // is returned.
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

        /// <summary>
        /// Lazy in its default thread-safe mode runs GetIsCurrentUserAdmin once per process, so
        /// later group membership changes are not seen.
        /// </summary>
        private static Lazy<bool> CurrentUserAdmin { get; set; } = new Lazy<bool>(GetIsCurrentUserAdmin);

        private static string UpdateCurrentUser()
        {
            string userIdFromWindowsIdentity = new WindowsIdentityProvider().CurrentUserSid;

            // Stores the SID only if none is cached yet, so concurrent first calls cannot
            // overwrite each other and the trace fires once; a losing thread still returns its own
            // freshly read SID.
            if (Interlocked.CompareExchange(ref _currentUserId, userIdFromWindowsIdentity, null) == null)
            {
                NavigationTrace.Tracer.TraceInformation($"Update userId to = {userIdFromWindowsIdentity}");
            }
            return userIdFromWindowsIdentity;
        }

        private readonly string _regionName;
        private readonly RegionContextParametersRetriever _retriever;
        private static string _currentUserId;

        private static bool GetIsCurrentUserAdmin()
        {
            try
            {
                using var userPrincipal = System.DirectoryServices.AccountManagement.UserPrincipal.Current;
                using var principleSearchResult = userPrincipal.GetAuthorizationGroups();

                // True when any authorization group matches built-in Administrators, domain
                // admins, the account administrator or enterprise admins.
                return principleSearchResult.Any(
                        principal =>
                            principal.Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.BuiltinAdministratorsSid) ||
                            principal.Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.AccountDomainAdminsSid) ||
                            principal.Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.AccountAdministratorSid) ||
                            principal.Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.AccountEnterpriseAdminsSid));
            }
            catch (Exception exception)
            {
                // Any failure yields false, and because the result sits in a Lazy, false stays for
                // the rest of the process.
                exception.SuppressException("Can't check if current user is admin");
                return false;
            }
        }
    }
}
