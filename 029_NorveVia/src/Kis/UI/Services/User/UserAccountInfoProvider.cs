/*
 * Keeps a cached list of operating-system account records up to date and raises events when it
 * changes. A refresh runs once at construction through the throttled task factory, then on each
 * tick of a thread-pool timer that callers start, stop and re-time. Each pass reads account IDs
 * from the injected provider and adds names and administrator membership from a local-machine
 * principal search. Icons are reused when names are unchanged. The new list is compared with the
 * old one on the UI thread, where the cache is swapped and either the count-changed or the
 * info-changed event fires.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using NorveVia.Kis.UI.Services.SafeModeProvider;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.Kis.UI.Services.User
{
    /// <summary>
    /// Предоставляет информацию об аккаунтах ОС.
    /// В обязанности класса входит
    /// 1) получение списка аккаунтов ОС
    /// 2) периодическая проверка данных об аккаунтах на изменения
    /// 3) проверка принадлежит ли аккаунт администраторам
    /// </summary>
    public sealed class UserAccountInfoProvider
    {
        /// <summary>
        /// Each dependency is wrapped in Lazy, so the provider, the safe-mode service, the current
        /// SID and the principal search objects are built on first use, which is often on the
        /// background refresh. The first refresh is queued at once. The 7-second timer is created
        /// here and is started by StartKeepingActual.
        /// </summary>
        public UserAccountInfoProvider(
            Func<IUserAccountInfoProvider> accountInfoProvider,
            ShellStartupParameters startupParameters,
            Func<ISafeModeProvider> safeModeProvider,
            IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(accountInfoProvider, null, nameof(accountInfoProvider));
            Guard.ArgumentIsNotNull(startupParameters, null, nameof(startupParameters));
            Guard.ArgumentIsNotNull(safeModeProvider, null, nameof(safeModeProvider));
            Guard.ArgumentIsNotNull(identityProvider, null, nameof(identityProvider));
            Tracer.TraceInformation("UserAccountInfoProvider.ctor()");

            _accountInfoProvider = new Lazy<IUserAccountInfoProvider>(accountInfoProvider);
            // The current SID is read on the first IsCurrentUser call and reused after that.
            _currentUser = new Lazy<string>(identityProvider.CurrentUserSid);
            _safeModeProvider = new Lazy<ISafeModeProvider>(safeModeProvider);
            var principalContext =
                new Lazy<PrincipalContext>(() => new PrincipalContext(ContextType.Machine, Environment.MachineName));
            var principalSearchFilter =
                new Lazy<UserPrincipal>(() => new UserPrincipal(principalContext.Value) {Name = "*"});
            _principalSearcher =
                new Lazy<PrincipalSearcher>(
                    () => new PrincipalSearcher {QueryFilter = principalSearchFilter.Value});

            _timer = TimerFactory.CreateOnTp(UpdateAccountsInfo, TimeSpan.FromSeconds(7));
            startupParameters.ThrottledTaskFactory.StartNew(UpdateAccountsInfo);
        }

        /// <summary>
        /// Each event starts with an empty handler, so the raise sites need no null check.
        /// </summary>
        public event EventHandler AccountCountChangedEvent = (o, e) => { };

        public event EventHandler AccountInfoChangedEvent = (o, e) => { };

        /// <summary>
        /// This event is raised on every applied pass, even when nothing in the account list
        /// changed.
        /// </summary>
        public event DataEventHandler<List<string>> GotAccountIdsEvent = (o, e) => { };

        public void StartKeepingActual()
        {
            Tracer.TraceInformation("Starting keeping user info in actual state");
            _timer.Start();
        }

        public void StopKeepingActual()
        {
            Tracer.TraceInformation("Stopping keeping user info in actual state");
            _timer.Stop();
        }

        public void SetUpdateInterval(TimeSpan updateInterval)
        {
            Tracer.TraceInformation($"Update interval = {_timer.Interval} -> {updateInterval}");
            _timer.Interval = updateInterval;
        }

        /// <summary>
        /// Returns the cached list itself, which starts empty until the first refresh is applied. A
        /// refresh replaces this list and never mutates it, so a caller holding it keeps the old
        /// snapshot after an update.
        /// </summary>
        public IList<UserAccountInfo> GetAccountsInfo()
        {
            return _userAccountInfo;
        }

        /// <summary>
        /// Queries the provider on every call, with no caching. An empty result is logged as an
        /// error but is still returned.
        /// </summary>
        public List<string> GetUserIds()
        {
            var userIds = _accountInfoProvider.Value.GetAccountsIdList().ToList();
            if (!userIds.Any())
            {
                Tracer.TraceError("AccountInfoProvider didn't return any accounts");
            }

            return userIds;
        }

        /// <summary>
        /// Searches only the cached snapshot, so this returns null for an unknown ID, including
        /// before the first refresh has been applied.
        /// </summary>
        public UserAccountInfo GetAccountInfo(string userId)
        {
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId is null or empty", nameof(userId));
            var accountInfo = _userAccountInfo.FirstOrDefault(account => account.UserId == userId);

            if (accountInfo == null)
            {
                Tracer.TraceError($"Cant get account info for user {userId}");
                return null;
            }

            return accountInfo;
        }

        public bool IsCurrentUser(string userId)
        {
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId is null or empty", nameof(userId));
            // Plain string equality against the SID captured on first use.
            return userId == _currentUser.Value;
        }

        #region Creation of groups

        private void UpdateAccountsInfo()
        {
            // Timer ticks on the thread pool and the startup task can overlap. The flag is cleared
            // in the finally of the UI callback, or here when building the new list throws, so no
            // new pass starts until the previous result has been applied or discarded on the UI thread.
            if (Interlocked.Exchange(ref _isUpdating, 1) == 1)
                return;

            // The snapshot is taken before building so that icons can be reused from it and the
            // UI-thread comparison uses the same baseline.
            var oldUsersInfo = _userAccountInfo;
            List<string> newAccounts;
            List<UserAccountInfo> newUsersInfo;
            try
            {
                newAccounts = GetUserIds();
                newUsersInfo = CreateUsersInfo(newAccounts, oldUsersInfo);
            }
            catch
            {
                Interlocked.Exchange(ref _isUpdating, 0);
                throw;
            }

            // An empty result is still passed on, so the cache can become empty if the provider
            // returns no IDs.
            if (!newUsersInfo.Any())
            {
                Tracer.TraceError("Couldn't create any UserAccountInfo's");
            }

            // The comparison and the swap run on the UI thread, which is the only place the cache
            // field is reassigned.
            Executers.InUiAsync(() =>
            {
                try
                {
                    GotAccountIdsEvent(this, new DataEventArgs<List<string>>(newAccounts));

                    // This early return still runs the finally block, so the update flag is
                    // cleared.
                    if (!AreUsersInfoChanged(oldUsersInfo, newUsersInfo))
                    {
                        return;
                    }

                    _userAccountInfo = newUsersInfo;

                    // For example, old IDs A,B and new IDs A,C have equal counts but C is new, so
                    // the count-changed event fires. If only a display name changed, the IDs match
                    // and the info-changed event fires instead.
                    if (AreUsersChanged(oldUsersInfo.Select(account => account.UserId).ToList(), newAccounts))
                    {
                        Tracer.TraceInformation($"Accounts: {string.Join(", \n", _userAccountInfo.Select(accountInfo => accountInfo.UserId))}");
                        AccountCountChangedEvent(this, EventArgs.Empty);
                    }
                    else
                    {
                        AccountInfoChangedEvent(this, EventArgs.Empty);
                    }
                }
                finally
                {
                    Interlocked.Exchange(ref _isUpdating, 0);
                }
            });
        }

        /// <summary>
        /// Returns true when the counts differ or when any new ID is missing from the old list. The
        /// nested scan makes this quadratic in the number of accounts.
        /// </summary>
        private static bool AreUsersChanged(IList<string> oldAccounts, ICollection<string> newAccounts)
        {
            return oldAccounts.Count != newAccounts.Count ||
                   newAccounts.Any(newAccount => oldAccounts.All(account => account != newAccount));
        }

        /// <summary>
        /// The loop returns early on any new ID with no old match or with changed fields. After the
        /// loop, only removals are left to detect, which the count check does. For example, old A,B
        /// and new A passes the loop, but 1 != 2 gives true.
        /// </summary>
        private static bool AreUsersInfoChanged(IList<UserAccountInfo> oldUsers, IList<UserAccountInfo> newUsers)
        {
            foreach (var newInfo in newUsers)
            {
                var oldInfo = oldUsers.FirstOrDefault(user => user.UserId == newInfo.UserId);

                if (oldInfo == null)
                {
                    return true;
                }

                if (IsUserInfoChanged(oldInfo, newInfo))
                {
                    return true;
                }
            }

            return newUsers.Count != oldUsers.Count;
        }

        private static bool IsUserInfoChanged(UserAccountInfo oldInfo, UserAccountInfo newInfo)
        {
            // Icons are compared only by path, so a changed picture file at the same path counts
            // as no change.
            return oldInfo.UserUniqueName != newInfo.UserUniqueName ||
                   oldInfo.UserDisplayName != newInfo.UserDisplayName ||
                   oldInfo.Icon.IconPath != newInfo.Icon.IconPath ||
                   oldInfo.IsAdmin != newInfo.IsAdmin;
        }

        /// <summary>
        /// Passes the principal list, or None, to the selector while the search result is still
        /// undisposed. None is passed in safe mode or once any search has failed. The failure flag
        /// is never reset, so after one failure principal lookups stay off for the rest of the
        /// object's life. An exception from the selector itself is also caught here, which turns
        /// searches off and runs the selector again with None.
        /// </summary>
        private List<UserAccountInfo> GetUserPrincipals(
            Func<NorveVia.UI.Framework.Eka.Optional.Option<IList<UserPrincipal>>, List<UserAccountInfo>> selector)
        {
            try
            {
                if (_safeModeProvider.Value.IsSafeModeEnabled || _cantGetUserPricipals)
                    return selector(Option.None<IList<UserPrincipal>>());

                // The using disposes the search result after the selector returns. CreateUsersInfo
                // disposes the individual principals.
                using (var searchResult = _principalSearcher.Value.FindAll())
                    return selector(Option.Some<IList<UserPrincipal>>(searchResult.Cast<UserPrincipal>().ToList()));
            }
            catch (Exception exc)
            {
                _cantGetUserPricipals = true;
                ExceptionPolicy.ProcessExceptionInService(exc, null);
                return selector(Option.None<IList<UserPrincipal>>());
            }
        }

        private static NorveVia.UI.Framework.Eka.Optional.Option<UserPrincipal> FindUserPrincipal(NorveVia.UI.Framework.Eka.Optional.Option<IList<UserPrincipal>> usersPrincipals,
            string userId)
        {
            if (!usersPrincipals.HasValue)
                return Option.None<UserPrincipal>();

            var userPrincipal =
                usersPrincipals.Value.FirstOrDefault(principal => userId == principal.Sid.Value);

            return userPrincipal != null ? Option.Some(userPrincipal) : Option.None<UserPrincipal>();
        }

        /// <summary>
        /// Returns true when any authorization group of the principal is the built-in
        /// Administrators group. A missing principal or any failure gives false, so in safe mode no
        /// account is reported as an administrator.
        /// </summary>
        private static bool IsAdmin(NorveVia.UI.Framework.Eka.Optional.Option<UserPrincipal> userPrincipal)
        {
            if (!userPrincipal.HasValue)
                return false;

            try
            {
                using (var groups = userPrincipal.Value.GetAuthorizationGroups())
                    return groups.Any(g => g.Sid != null && g.Sid.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid));
            }
            catch (Exception)
            {
                Tracer.TraceError($"Cant check if user is admin: {userPrincipal.Value.Sid}");
                return false;
            }
        }

        #endregion

        #region Creation of accounts

        /// <summary>
        /// Builds one record per ID, in the provider's order, then disposes every principal. The
        /// records hold only the string and bool values read before disposal.
        /// </summary>
        private List<UserAccountInfo> CreateUsersInfo(IEnumerable<string> newAccounts,
            IList<UserAccountInfo> oldUsersInfo)
        {
            return GetUserPrincipals(newUserPrincipals =>
            {
                var usersInfo = new List<UserAccountInfo>();

                foreach (var accountId in newAccounts)
                {
                    var info = CreateUserInfo(accountId, newUserPrincipals, oldUsersInfo);
                    usersInfo.Add(info);
                }

                if (newUserPrincipals.HasValue)
                {
                    foreach (var principal in newUserPrincipals.Value)
                        principal.Dispose();
                }

                return usersInfo;
            });
        }

        private UserAccountInfo CreateUserInfo(string userId, NorveVia.UI.Framework.Eka.Optional.Option<IList<UserPrincipal>> newUsersPrincipals,
            IEnumerable<UserAccountInfo> oldUsersInfo)
        {
            // The previous record for this ID, if any, is looked up only so its icon can be
            // reused.
            var oldUserInfo = oldUsersInfo.FirstOrDefault(info => userId == info.UserId);

            var userPrincipal = FindUserPrincipal(newUsersPrincipals, userId);

            var userUniqueName = GetUserUniqueName(userId, userPrincipal);

            var isAdmin = IsAdmin(userPrincipal);

            var userInfo = new UserAccountInfo
            {
                UserId = userId,
                UserUniqueName = userUniqueName,
                UserDisplayName = GetUserDisplayName(userUniqueName, userPrincipal),
                IsAdmin = isAdmin
            };

            UpdateUserIconInfo(userInfo, oldUserInfo);

            return userInfo;
        }

        /// <summary>
        /// Translates the SID into its NTAccount name, which has the form DOMAIN\name. Without a
        /// principal, the ID string itself is parsed as a SID. If parsing or translation fails, the
        /// raw ID is returned, so an ID that is not a SID shows up unchanged.
        /// </summary>
        private static string GetUserUniqueName(string userId, NorveVia.UI.Framework.Eka.Optional.Option<UserPrincipal> userPrincipal)
        {
            try
            {
                var identifier = userPrincipal.HasValue ? userPrincipal.Value.Sid : new SecurityIdentifier(userId);
                return identifier.Translate(typeof(NTAccount)).Value;
            }
            catch (Exception)
            {
                Tracer.TraceError($"Cant get unique name for user {userId}");
                return userId;
            }
        }

        /// <summary>
        /// Falls back to the unique name when there is no principal or when its display name is
        /// blank.
        /// </summary>
        private static string GetUserDisplayName(string userUniqueName, NorveVia.UI.Framework.Eka.Optional.Option<UserPrincipal> userPrincipal)
        {
            return userPrincipal.HasValue && !string.IsNullOrWhiteSpace(userPrincipal.Value.DisplayName)
                ? userPrincipal.Value.DisplayName
                : userUniqueName;
        }

        /// <summary>
        /// Reusing the old icon avoids a shell call on every tick. A new lookup that fails gives an
        /// icon with an empty path rather than no icon.
        /// </summary>
        private void UpdateUserIconInfo(UserAccountInfo newUserInfo, UserAccountInfo oldUserInfo)
        {
            if (oldUserInfo != null &&
                oldUserInfo.UserUniqueName == newUserInfo.UserUniqueName &&
                oldUserInfo.UserDisplayName == newUserInfo.UserDisplayName)
            {
                newUserInfo.Icon = oldUserInfo.Icon;
            }
            else
            {
                var path = _userIconRetriever.TryGetUserIconPath(newUserInfo.UserUniqueName);
                newUserInfo.Icon = new UserAccountIcon(path.HasValue ? path.Value : string.Empty);
            }
        }

        #endregion

        /// <summary>
        /// A public static tracer, so this tracer is shared across all instances.
        /// </summary>
        public static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");

        private readonly Lazy<IUserAccountInfoProvider> _accountInfoProvider;
        private readonly Lazy<string> _currentUser;
        private readonly Lazy<ISafeModeProvider> _safeModeProvider;
        private readonly ITimer _timer;
        /// <summary>
        /// An int rather than a bool so that Interlocked.Exchange can set it. It holds 1 while a
        /// pass is in flight or waiting on the UI thread.
        /// </summary>
        private int _isUpdating;
        private List<UserAccountInfo> _userAccountInfo = new List<UserAccountInfo>();
        private readonly UserIconRetriever _userIconRetriever = new UserIconRetriever();
        private readonly Lazy<PrincipalSearcher> _principalSearcher;
        /// <summary>
        /// Set on the first principal search failure and checked before every later search.
        /// </summary>
        private bool _cantGetUserPricipals;
    }
}
