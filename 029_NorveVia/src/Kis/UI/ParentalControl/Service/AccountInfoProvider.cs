/*
 * Maintains a list of AccountInfo objects for parental control, built from the system account list
 * of UserAccountInfoProvider and the per-user entries in the parental control task settings. On
 * construction, if the feature is available, it adds a settings entry for each reported user ID,
 * prunes entries of users no longer reported, and then builds the list. After that it reacts to
 * events: ID lists update the settings entries, count changes rebuild the list, and info or
 * settings changes refresh names in place. Settings are cached in one field guarded by a lock, and
 * display names prefer a settings alias over the system name. When the feature is unavailable,
 * every handler returns early.
 */
using NorveVia.Kis.UI.ParentalControl.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.User;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public sealed class AccountInfoProvider : BaseLogic
    {
        // --- Fields ---
        private readonly Func<ApplicationSettingsController> _applicationSettingsController;
        /// <summary>
        /// These factories are called once per AccountInfo created in CreateAccoutInfo, so each
        /// account receives whatever instance the factory returns at that moment.
        /// </summary>
        private readonly Func<ProtectionStateController> _protectionStateController;
        private readonly UserAccountInfoProvider _accountInfoProvider;
        private readonly Func<IActiveLicenseStateProvider> _activeLicenseStateProvider;
        private readonly IProductFeature _feature;
        private readonly Func<ViewNavigator> _viewLauncher;
        private readonly ISettingsManager _settingsManager;
        private readonly ISettingsApplier _settingsApplier;
        private readonly ISettingsWithEnabled<ParentalControlExTaskSettings> _settingsController;
        /// <summary>
        /// Guards the cached settings field and the reads and rewrites of the settings users
        /// collection.
        /// </summary>
        private readonly object _lockSettings = new object();
        /// <summary>
        /// Null until the first GetOrUpdateSettings call; replaced only when that method is called
        /// with update set to true.
        /// </summary>
        private ParentalControlExTaskSettings _settings;

        // --- Properties ---
        public List<AccountInfo> AccountsInfo { get; } = new List<AccountInfo>();

        // --- Events ---
        public event EventHandler AccountCountChangedEvent = (o, e) => { };

        // --- Constructor ---
        public AccountInfoProvider(UserAccountInfoProvider accountInfoProvider,
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            Func<ApplicationSettingsController> applicationSettingsController,
            Func<ProtectionStateController> protectionStateController,
            Func<IActiveLicenseStateProvider> activeLicenseStateProvider,
            IProductFeaturesProvider productFeaturesProvider,
            UserActivityObserver userActivityObserver,
            Func<ViewNavigator> viewLauncher)
        {
            _accountInfoProvider = accountInfoProvider.EnsureArgumentIsNotNull();
            _settingsManager = settingsManager.EnsureArgumentIsNotNull();
            _settingsApplier = settingsApplier.EnsureArgumentIsNotNull();
            _applicationSettingsController = applicationSettingsController.EnsureArgumentIsNotNull();
            _protectionStateController = protectionStateController.EnsureArgumentIsNotNull();
            _activeLicenseStateProvider = activeLicenseStateProvider.EnsureArgumentIsNotNull();
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull();
            // The feature object is fetched once, but its IsAvailable flag is read again in every
            // handler.
            _feature = productFeaturesProvider.EnsureArgumentIsNotNull().GetFeatureById(FeatureId.ParentalControl);
            // The observer is only checked and subscribed to below; it is not stored.
            userActivityObserver.ArgumentIsNotNull();

            Tracer.TraceInformation("AccountInfoProvider.ctor()");
            _settingsController = _settingsManager.ParentalControlSettings;

            // Settings entries are created before the list is built at the next step, because
            // InitAccountsInfo skips any user that has no settings entry.
            if (_feature.IsAvailable)
            {
                Tracer.TraceInformation("Feature is available, proving users settings exist");
                ProveUsersSettingsExists(_accountInfoProvider.GetUserIds(), GetOrUpdateSettings());
            }

            // Builds AccountsInfo before any event subscription, so the list is populated as soon
            // as construction returns.
            OnAccountCountChanged();

            // ID lists only adjust settings entries, count changes rebuild the whole list, and
            // info changes update existing entries in place.
            accountInfoProvider.GotAccountIdsEvent += OnGotAccountIds;
            accountInfoProvider.AccountCountChangedEvent += (o, e) => OnAccountCountChanged();
            accountInfoProvider.AccountInfoChangedEvent += (o, e) => OnAccountInfoChanged();

            // Hiding the main window or leaving either view stops polling; entering a view or
            // restoring the window there restarts it.
            userActivityObserver.MainWindowIsNotVisible += (o, e) => StopKeepingActual();
            userActivityObserver.NavigatingOutOfParentalControl += (o, e) => StopKeepingActual();
            userActivityObserver.NavigatingOutOfReportsMainWindow += (o, e) => StopKeepingActual();

            userActivityObserver.NavigatingIntoParentalControl += (o, e) => StartKeepingActual();
            userActivityObserver.NavigatingIntoReportsMainWindow += (o, e) => StartKeepingActual();
            userActivityObserver.MainWindowRestoredInParentalControl += (o, e) => StartKeepingActual();
            userActivityObserver.MainWindowRestoredInReportsMainWindow += (o, e) => StartKeepingActual();

            // A settings change forces a reload of the cache and reapplies aliases to display
            // names.
            _settingsController.Changed += (o, e) => OnSettingsChanged();

            Tracer.TraceInformation("AccountInfoProvider.ctor() finished");
        }

        // --- Methods ---
        private void StartKeepingActual()
        {
            Tracer.TraceInformation("Starting to keep account information actual");
            // The 7-second interval is set again before every start, so it is always in force
            // while polling.
            _accountInfoProvider.SetUpdateInterval(TimeSpan.FromSeconds(7));
            _accountInfoProvider.StartKeepingActual();
        }

        private void StopKeepingActual()
        {
            Tracer.TraceInformation("Stopping to keep account information actual");
            _accountInfoProvider.StopKeepingActual();
        }

        public AccountInfo GetAccountInfo(string userId)
        {
            // userId is validated before the lookup.
            userId.ArgumentIsNotNullOrEmpty(nameof(userId));

            // Linear search with ordinal, case-sensitive string equality; if IDs repeat, the first
            // match wins.
            AccountInfo accountInfo = AccountsInfo.FirstOrDefault(account => account.UserId == userId);
            // Returns null after logging when no account matches, so callers must handle a null
            // result.
            return accountInfo as AccountInfo ?? LogGetInfoError(userId);

            AccountInfo LogGetInfoError(string userId)
            {
                ParCtrlTrace.Tracer.TraceError($"Cant get account info for user {userId}");
                return null;
            }
        }

        private void OnGotAccountIds(object sender, DataEventArgs<List<string>> args)
        {
            if (!_feature.IsAvailable)
            {
                Tracer.TraceInformation("Feature is not available, skipping processing of account IDs");
                return;
            }

            Tracer.TraceInformation("Processing received account IDs");
            // Uses the cached settings; entries are added or pruned to match exactly the IDs in
            // args.Value.
            ProveUsersSettingsExists(args.Value, GetOrUpdateSettings());
        }

        private void OnAccountCountChanged()
        {
            if (!_feature.IsAvailable)
            {
                Tracer.TraceInformation("Feature is not available, skipping account count change processing");
                return;
            }

            // Takes a fresh snapshot of system accounts each time rather than reusing earlier
            // data.
            var userAccountsInfo = _accountInfoProvider.GetAccountsInfo();

            Tracer.TraceInformation("Initializing accounts info with new account information");
            // Discards and recreates every AccountInfo, so references held from before this call
            // point to objects no longer in the list.
            InitAccountsInfo(userAccountsInfo, GetOrUpdateSettings());
            ParCtrlTrace.Tracer.TraceInformation($"Accounts changed: {string.Join(", \n", AccountsInfo.Select(accountInfo => $"{accountInfo.UserId} ( IsCurrent = {accountInfo.IsCurrentUser}, IsAdmin = {accountInfo.IsAdmin} )"))}");
            // Raised only after the list is rebuilt and logged, so subscribers read the new
            // contents.
            AccountCountChangedEvent(this, EventArgs.Empty);
        }

        private void OnAccountInfoChanged()
        {
            if (!_feature.IsAvailable)
            {
                Tracer.TraceInformation("Feature is not available, skipping account info change processing");
                return;
            }

            var userAccountsInfo = _accountInfoProvider.GetAccountsInfo();

            Tracer.TraceInformation("Updating existing account info with new information");
            // Only accounts already in the list are touched; new system accounts are added only by
            // OnAccountCountChanged.
            foreach (var accountInfo in AccountsInfo)
            {
                UserAccountInfo newUserAccountInfo = userAccountsInfo.FirstOrDefault(info => info.UserId == accountInfo.UserId);
                // An account missing from the new snapshot keeps its old values.
                if (null != newUserAccountInfo)
                {
                    accountInfo.UserUniqueName = newUserAccountInfo.UserUniqueName;
                    // Reads the cached settings without a reload; an alias changed since the last
                    // load appears only after OnSettingsChanged.
                    string alias = GetUserAlias(accountInfo.UserId, GetOrUpdateSettings());
                    // A non-empty alias replaces the system display name; an empty one falls back
                    // to it.
                    accountInfo.UserDisplayName = string.IsNullOrEmpty(alias) ? newUserAccountInfo.UserDisplayName : alias;
                    accountInfo.Icon = newUserAccountInfo.Icon;
                    accountInfo.IsAdmin = newUserAccountInfo.IsAdmin;
                }
            }
        }

        private void OnSettingsChanged()
        {
            if (!_feature.IsAvailable)
            {
                Tracer.TraceInformation("Feature is not available, skipping settings change processing");
                return;
            }

            // Passing update: true replaces the cache, so later handlers see these settings too.
            var parCtrlSettings = GetOrUpdateSettings(update: true);

            Tracer.TraceInformation("Updating account display names based on settings changes");
            foreach (var accountInfo in AccountsInfo)
            {
                string userAlias = GetUserAlias(accountInfo.UserId, parCtrlSettings);
                // A cleared alias does not restore the system name here; the old text stays until
                // OnAccountInfoChanged or a rebuild.
                if (!string.IsNullOrEmpty(userAlias))
                {
                    accountInfo.UserDisplayName = userAlias;
                }
            }
        }

        private void DumpUsersFromSettings(ParentalControlExTaskSettings settings)
        {
            // Default and template entries are left out of the log, so it shows only real users.
            string usersListStr = string.Join(",",
                settings.users
                        .Cast<TaskSettingsPerUserItem>()
                        .Where(userSettings => !userSettings.IsTemplate() && !userSettings.IsDefaultUser())
                        .Select(user => user.UserId)
                        .ToList());

            ParCtrlTrace.Tracer.TraceInformation($"Actual users from PC settings: {usersListStr}");
        }

        private void InitAccountsInfo(IEnumerable<UserAccountInfo> usersInfo, ParentalControlExTaskSettings settings)
        {
            Tracer.TraceInformation("Clearing existing accounts info");
            AccountsInfo.Clear();
            Tracer.TraceInformation("Initializing accounts info with new user information");
            foreach (var userInfo in usersInfo)
            {
                var userSettings = FindUserSettings(settings, userInfo.UserId);
                // Users with no entry, an empty ID, or a default or template entry get no
                // AccountInfo.
                if (userSettings is null || string.IsNullOrEmpty(userSettings.UserId) || userSettings.IsDefaultUser()
                    || userSettings.IsTemplate())
                {
                    Tracer.TraceInformation("Skipping user settings as they are default or template");
                    continue;
                }
                Tracer.TraceInformation("Adding new account info");
                AccountsInfo.Add(CreateAccoutInfo(userInfo, settings));
            }
        }

        private void ProveUsersSettingsExists(IList<string> newAccounts, ParentalControlExTaskSettings parCtrlSettings)
        {
            // The default values are read before the lock and serve as the source for every entry
            // created below.
            PragueStruct defaultUserSettings = parCtrlSettings.GetUserDefaultSettings();
            bool update = false;
            lock (_lockSettings)
            {
                Tracer.TraceInformation("Creating settings for new users");
                foreach (var newAccount in newAccounts)
                {
                    TaskSettingsPerUserItem userSettings = FindUserSettings(parCtrlSettings, newAccount);
                    // Only users with no entry get one; existing entries, including their aliases,
                    // are left unchanged.
                    if (null == userSettings)
                    {
                        Tracer.TraceInformation("Adding new user settings as they do not exist");
                        userSettings = CreateUserSettingsFromDefault(newAccount, defaultUserSettings);
                        parCtrlSettings.users.Add(userSettings);
                        update = true;
                    }
                }

                // Keeps default and template entries plus entries whose ID is in newAccounts,
                // including the ones just added above.
                var settingsOfActualUsers = SelectSettingsOfActualUsers(parCtrlSettings, newAccounts);
                // Example: entries are default, template, A and B, and newAccounts is [A]; three
                // are selected against four stored, so the collection is rewritten without B.
                if (settingsOfActualUsers.Count != parCtrlSettings.users.Count)
                {
                    Tracer.TraceInformation("Removing settings of deleted users");
                    // Clearing and re-adding the filtered items keeps their original relative
                    // order.
                    parCtrlSettings.users.Clear();
                    foreach (var actualUserSettings in settingsOfActualUsers)
                    {
                        parCtrlSettings.users.Add(actualUserSettings);
                    }
                    update = true;
                }
            }
            // Settings are applied once, outside the lock, and only when an entry was added or
            // removed.
            if (update)
            {
                Tracer.TraceInformation("Applying updated settings with suppressed notification");
                _settingsApplier.ApplyWithSupressSettingsSavedNotification(_settingsController, parCtrlSettings);
            }
        }

        private TaskSettingsPerUserItem FindUserSettings(TaskSettingsPerUser taskSettings, string userId)
        {
            // The lock is a Monitor, which is re-entrant, so this call also works from inside
            // ProveUsersSettingsExists while it already holds the lock.
            lock (_lockSettings)
            {
                Tracer.TraceInformation($"Finding user settings for user ID: {userId}");
                return taskSettings.FindUserSettings(userId);
            }
        }

        private TaskSettingsPerUserItem CreateUserSettingsFromDefault(string userId, PragueStruct defaultSettings)
        {
            Tracer.TraceInformation($"Creating user settings from default settings for user ID: {userId}");
            // Each new entry gets its own DeepCopyStruct result instead of the shared default
            // instance.
            var defaultPerUserSettings = new TaskSettingsPerUserItem { UserId = userId, settings = (PragueStruct)defaultSettings.DeepCopyStruct() };
            return defaultPerUserSettings;
        }

        private IList<PragueStruct> SelectSettingsOfActualUsers(TaskSettingsPerUser taskSettings, IEnumerable<string> actualUserAccounts)
        {
            lock (_lockSettings)
            {
                Tracer.TraceInformation("Selecting settings of actual users");
                // Results are cast back to PragueStruct so ProveUsersSettingsExists can add them
                // straight into the users collection.
                return taskSettings.users
                    .Cast<TaskSettingsPerUserItem>()
                    .Where(settings => settings.IsDefaultUser() || settings.IsTemplate() || actualUserAccounts.Any(account => account == settings.UserId))
                    .Cast<PragueStruct>()
                    .ToList();
            }
        }

        private string GetUserAlias(string userId, ParentalControlExTaskSettings parCtrlSettings)
        {
            Tracer.TraceInformation($"Getting user alias for user ID {userId}");
            var perUserSettings = FindUserSettings(parCtrlSettings, userId);
            // Returning an empty string instead of null lets callers test the result with
            // string.IsNullOrEmpty alone.
            if (null == perUserSettings)
            {
                Tracer.TraceInformation("User settings not found, returning empty alias");
                return string.Empty;
            }
            // Also yields an empty string when the entry's settings are not
            // ParentalControlExUserSettings or the alias is null.
            return (perUserSettings.settings as ParentalControlExUserSettings)?.strAlias ?? string.Empty;
        }

        private AccountInfo CreateAccoutInfo(UserAccountInfo userInfo, ParentalControlExTaskSettings settings)
        {
            Tracer.TraceInformation($"Creating account info for user ID: {userInfo.UserId}");
            string alias = GetUserAlias(userInfo.UserId, settings);
            // Each account receives new results from the four factories, along with the shared
            // settings services and account provider.
            return new AccountInfo(
                userInfo.UserId,
                _settingsManager,
                _settingsApplier,
                _applicationSettingsController(),
                _protectionStateController(),
                _activeLicenseStateProvider(),
                _accountInfoProvider,
                _viewLauncher())
            {
                UserUniqueName = userInfo.UserUniqueName,
                UserDisplayName = string.IsNullOrEmpty(alias) ? userInfo.UserDisplayName : alias,
                Icon = userInfo.Icon,
                IsAdmin = userInfo.IsAdmin
            };
        }

        private ParentalControlExTaskSettings GetOrUpdateSettings(bool update = false)
        {
            lock (_lockSettings)
            {
                // The first call loads the settings; later calls return the cache unless update is
                // true.
                if (null == _settings || update)
                {
                    Tracer.TraceInformation("Getting or updating settings");
                    _settings = _settingsController.GetSettings();
                    // Each load is logged with the list of real users found in it.
                    DumpUsersFromSettings(_settings);
                }
            }

            return _settings;
        }
    }
}
