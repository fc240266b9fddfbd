/*
 * Manages the current user's list of protected banking URLs on top of a shared settings controller
 * that holds per-user task settings. Reading UserSettings refreshes the cached TaskSettings
 * snapshot and returns the entry for this user, creating it if the user has none. The public add
 * and update methods first normalise the scheme and build URL settings through the configurator.
 * They then call private helpers that edit the cached snapshot inside the controller's Apply.
 * Scheme-insensitive duplicates are removed before an entry is added or replaced, so one address
 * appears once whatever its http or https prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.SafeMoney.Settings;
using NorveVia.UI.Core.Services;

namespace NorveVia.Kis.UI.SafeBanking.Service
{
    /// <summary>
    /// Binds one user, identified by the identity provider's SID, to the shared Safe Money settings
    /// controller.
    /// </summary>
    public sealed class SafeBankingManager
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeMoney");

        /// <summary>
        /// Raised with this manager as sender whenever the underlying controller reports a change.
        /// </summary>
        public event EventHandler SettingsChanged;

        public UserTaskSettings UserSettings
        {
            get
            {
                // Every read replaces the _settings snapshot, so later Apply calls work on what
                // was read most recently.
                this.ReloadSettings();
                return this.GetOrCreateUserSettings(this._settings);
            }
        }

        public bool IsSafeBankingEnabled => this._settingsController.Enabled;

        public SafeBankingManager(IPlatformSettingsManager settingsManager,
            ITaskSettingsConfigurator urlSettingsConfigurator, IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof (settingsManager));
            Guard.ArgumentIsNotNull(urlSettingsConfigurator, nameof (urlSettingsConfigurator));
            Guard.ArgumentIsNotNull(identityProvider, nameof (identityProvider));
            this._userId = identityProvider.CurrentUserSid;
            this._settingsController = settingsManager.SafeMoneySettings;
            this._urlSettingsConfigurator = urlSettingsConfigurator;
            // Re-raises controller changes so subscribers do not need a reference to the
            // controller itself.
            this._settingsController.Changed += (o, e) => this.SettingsChanged?.Invoke(this, EventArgs.Empty);
            // Reading the property loads _settings here, which the Apply calls in the URL methods
            // rely on being non-null.
            UserTaskSettings userSettings = this.UserSettings;
            Tracer.TraceInformation($"Manager: Settings changed. Current: UrlCount = {userSettings.UserUrlList.Count}, DefaultAction = {userSettings.DefaultAction}, DefaultBrowser = {userSettings.DefaultBrowser}");
        }

        public void EnableSafeBanking() => this._settingsController.Enabled = true;

        /// <summary>
        /// Returns the scheme-normalised URL actually stored, which may differ from the template
        /// the caller passed in.
        /// </summary>
        public string AddUrl(string template, StartAction startAction, string title)
        {
            string urlWithScheme = SafeBankingManager.GetUrlWithScheme(template);
            UserUrlSettings url = this._urlSettingsConfigurator.ConfigureUserUrlSettings(urlWithScheme);
            url.StartAction = startAction;
            url.Title = title;
            this.AddUrl(url);
            return urlWithScheme;
        }

        public string UpdateUrl(UserUrlSettings settings, string template, StartAction startAction, string title)
        {
            // Passing the old settings keeps its scheme choice: an entry that was plain http stays
            // http when the template has no secure prefix.
            string urlWithScheme = SafeBankingManager.GetUrlWithScheme(template, settings);
            UserUrlSettings url = this._urlSettingsConfigurator.ConfigureUserUrlSettings(urlWithScheme);
            url.StartAction = startAction;
            url.Title = title;
            this.UpdateUrl(settings, url);
            return urlWithScheme;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, unlike duplicate removal, and only the first
        /// matching entry is removed.
        /// </summary>
        public void DeleteUrl(string url)
        {
            Guard.ArgumentIsNotNull(url, nameof (url));
            Tracer.TraceInformation($"Manager: Deleting Url = {url}");
            this._settingsController.Apply<TaskSettings>(x =>
            {
                this.ModifyUserSettings(x, userSettings =>
                {
                    UserUrlSettings userUrlSettings = userSettings.UserUrlList.FirstOrDefault((u => u.Url == url));
                    if (userUrlSettings == null)
                    {
                        Tracer.TraceWarning($"Manager: Url for deletion is not in list. Url = {url}");
                    }
                    else
                    {
                        userSettings.UserUrlList.Remove(userUrlSettings);
                    }
                });
            }, this._settings);
        }

        public static string GetUrlWithScheme(string template, UserUrlSettings settings = null)
        {
            if (template.IsSecureUrl())
            {
                return template;
            }
            
            string scheme = settings == null || settings.Url.IsHttpsOrNoScheme()
                ? Uri.UriSchemeHttps
                : Uri.UriSchemeHttp;
            // RemoveProtocolPrefix keeps an existing prefix from being doubled once the chosen
            // scheme is prepended.
            return scheme + Uri.SchemeDelimiter + template.RemoveProtocolPrefix();
        }

        private void AddUrl(UserUrlSettings url)
        {
            Guard.ArgumentIsNotNull(url, nameof (url));
            Tracer.TraceInformation($"Manager: Adding Url = {url.Url}, StartAction = {url.StartAction}");
            this._settingsController.Apply<TaskSettings>(x =>
            {
                this.ModifyUserSettings(x, userSettings =>
                {
                    // Entries that differ only in scheme or letter case are cleared first, so the
                    // appended URL becomes the single copy.
                    SafeBankingManager.DeleteDuplicatesOfUrl(userSettings.UserUrlList, url);
                    userSettings.UserUrlList.Add(url);
                });
            }, this._settings);
        }

        private void UpdateUrl(UserUrlSettings oldUrl, UserUrlSettings newUrl)
        {
            Guard.ArgumentIsNotNull(oldUrl, nameof (oldUrl));
            Guard.ArgumentIsNotNull(newUrl, nameof (newUrl));
            Tracer.TraceMethodStart($"The Url before editing was: {oldUrl.Url}, and after editing it will become: {newUrl.Url}.");
            this._settingsController.Apply<TaskSettings>(x =>
            {
                this.ModifyUserSettings(x, userSettings =>
                {
                    // This can remove the old entry itself when the edit keeps the same address,
                    // for example one that changes only the scheme or case.
                    SafeBankingManager.DeleteDuplicatesOfUrl(userSettings.UserUrlList, newUrl);
                    int index = userSettings.UserUrlList.IndexOf(s => s.Url == oldUrl.Url);
                    // If the old entry was removed as a duplicate, the new one goes to the end of
                    // the list instead of keeping its old position.
                    if (index < 0)
                    {
                        Tracer.TraceInformation(
                            "The Url after update would become a duplicate of one another. To avoid this, the previous version was fully replaced with the new one.");
                        userSettings.UserUrlList.Add(newUrl);
                    }
                    else
                    {
                        userSettings.UserUrlList[index] = newUrl;
                    }
                });
            }, this._settings);
            Tracer.TraceMethodFinish($"Updated Url = {newUrl.Url}, StartAction = {newUrl.StartAction}");
        }

        /// <summary>
        /// Removes every entry whose URL equals uniqueUrl's after protocol prefixes are stripped,
        /// compared ordinal and case-insensitive. When shouldRemove is omitted, every such match is
        /// removed.
        /// </summary>
        private static void DeleteDuplicatesOfUrl(IList<UserUrlSettings> urls, UserUrlSettings uniqueUrl, Func<UserUrlSettings, bool> shouldRemove = null)
        {
            if (shouldRemove == null)
            {
                shouldRemove = (url => true);
            }
            string urlWithoutScheme = uniqueUrl.Url.RemoveProtocolPrefix();
            Predicate<UserUrlSettings> comparator = s => string.Compare(s.Url.RemoveProtocolPrefix(), urlWithoutScheme,
                StringComparison.OrdinalIgnoreCase) == 0;
            UserUrlSettings urlSettings;
            // The search restarts after each removal, so the list is never changed while it is
            // being enumerated.
            while ((urlSettings = urls.FirstOrDefault(u => comparator(u) && shouldRemove(u))) != null)
            {
                Tracer.TraceInformation($"Removed {urlSettings.Url}");
                urls.Remove(urlSettings);
            }
        }

        private void ReloadSettings()
        {
            Tracer.TraceInformation(nameof(ReloadSettings));
            // The only place _settings is assigned; the URL methods use this snapshot until the
            // next read of UserSettings.
            this._settings = this._settingsController.GetSettings();
        }

        private UserTaskSettings GetOrCreateUserSettings(TaskSettings settings)
        {
            UserTaskSettings userSettings;
            // Settings are keyed by the user SID captured at construction.
            if (!settings.TryGetUserSettings(this._userId, out userSettings))
            {
                Tracer.TraceInformation("User has no settings");
                userSettings = settings.CreateUserSettings(this._userId);
            }
            return userSettings;
        }

        private void ModifyUserSettings(TaskSettings settings, Action<UserTaskSettings> modifyUserSettings)
        {
            UserTaskSettings userSettings = this.GetOrCreateUserSettings(settings);
            modifyUserSettings(userSettings);
        }

        /// <summary>
        /// The last snapshot loaded from the controller, which the Apply calls modify.
        /// </summary>
        private TaskSettings _settings;
        private readonly string _userId;
        private readonly ISettingsWithEnabled<TaskSettings> _settingsController;
        private readonly ITaskSettingsConfigurator _urlSettingsConfigurator;
    }
}
