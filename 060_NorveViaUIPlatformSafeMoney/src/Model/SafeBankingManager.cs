/*
 * Keeps the current user's list of protected URLs inside a shared settings object that is reached
 * through a settings controller. Reads go through UserSettings, which reloads settings from the
 * controller each time and returns the entry for the user id captured at construction, creating
 * one when none exists. Writes (add, update, delete) hand the controller's Apply a lambda plus the
 * cached _settings; the lambda finds or creates the user's entry and edits its UserUrlList. Change
 * notifications from the controller are raised again as SettingsChanged, with this manager as the
 * sender.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.SafeMoney.Settings;
using NorveVia.Platform.UI.Shell.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Platform.SafeMoney.Model
{
    public sealed class SafeBankingManager
    {
        public event EventHandler SettingsChanged;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeMoney");
        private TaskSettings _settings;
        private readonly string _userId;
        private readonly ISettingsWithEnabled<TaskSettings> _settingsController;
        private readonly ITaskSettingsConfigurator _urlSettingsConfigurator;

        public SafeBankingManager(IPlatformSettingsManager settingsManager, ITaskSettingsConfigurator urlSettingsConfigurator, IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(urlSettingsConfigurator, nameof(urlSettingsConfigurator));
            Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));

            _userId = identityProvider.CurrentUserSid;
            _settingsController = settingsManager.SafeMoneySettings;
            _urlSettingsConfigurator = urlSettingsConfigurator;

            // The forwarding lambda replaces the sender with this manager and passes
            // EventArgs.Empty instead of the controller's arguments.
            _settingsController.Changed += (o, e) => SettingsChanged?.Invoke(this, EventArgs.Empty);
            // Reading UserSettings here also fills _settings, so the write methods never pass a
            // null cache to Apply.
            var userSettings = UserSettings;
            Tracer.TraceInformation($"Manager: Settings changed. Current: UrlCount = {userSettings.UserUrlList.Count}, DefaultAction = {userSettings.DefaultAction}, DefaultBrowser = {userSettings.DefaultBrowser}");
        }

        /// <summary>
        /// Every read calls the controller again and refreshes the cache; code that reads this
        /// repeatedly pays for a reload each time.
        /// </summary>
        public UserTaskSettings UserSettings
        {
            get
            {
                ReloadSettings();
                return GetOrCreateUserSettings(_settings);
            }
        }

        public bool IsSafeBankingEnabled
        {
            get => _settingsController.Enabled;
        }

        public void EnableSafeBanking()
            => _settingsController.Enabled = true;

        [ContractAnnotation("url: null => halt")]
        public string AddUrl(string template, StartAction startAction, string title)
        {
            var url = GetUrlWithScheme(template);
            var addedUrl = _urlSettingsConfigurator.ConfigureUserUrlSettings(url);
            addedUrl.StartAction = startAction;
            addedUrl.Title = title;
            AddUrl(addedUrl);
            return url;
        }

        [ContractAnnotation("url: null => halt; oldUrl: null => halt")]
        public string UpdateUrl(UserUrlSettings settings, string template, StartAction startAction, string title)
        {
            // Passing the existing settings lets the old entry's scheme decide which scheme a
            // scheme-less template gets.
            var newUrl = GetUrlWithScheme(template, settings);
            var addedUrl = _urlSettingsConfigurator.ConfigureUserUrlSettings(newUrl);
            addedUrl.StartAction = startAction;
            addedUrl.Title = title;
            UpdateUrl(settings, addedUrl);
            return newUrl;
        }

        public static string GetUrlWithScheme(string template, UserUrlSettings settings = null)
        {
            // A template that IsSecureUrl accepts is returned exactly as given.
            if (template.IsSecureUrl())
            {
                return template;
            }

            // https is chosen when there is no existing entry or its Url passes IsHttpsOrNoScheme;
            // otherwise http is chosen, so editing an entry whose Url fails that check keeps plain
            // http.
            var scheme = settings == null || settings.Url.IsHttpsOrNoScheme() ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
            // Any protocol prefix on the template is stripped before the chosen scheme and "://"
            // are put in front.
            return $"{scheme}{Uri.SchemeDelimiter}{template.RemoveProtocolPrefix()}";
        }

        [ContractAnnotation("url: null => halt")]
        public void AddUrl(UserUrlSettings url)
        {
            Guard.ArgumentIsNotNull(url, nameof(url));

            Tracer.TraceInformation($"Manager: Adding Url = {url.Url}, StartAction = {url.StartAction}");
            _settingsController.Apply(settings =>
                ModifyUserSettings(settings, userSettings =>
                {
                    // Removing duplicates first means that adding a URL that differs from a stored
                    // one only in scheme or letter case replaces that entry and moves it to the
                    // end of the list.
                    DeleteDuplicatesOfUrl(userSettings.UserUrlList, url);
                    userSettings.UserUrlList.Add(url);
                }),
                _settings
            );
        }

        [ContractAnnotation("oldUrl: null => halt; newUrl: null => halt")]
        public void UpdateUrl(UserUrlSettings oldUrl, UserUrlSettings newUrl)
        {
            Guard.ArgumentIsNotNull(oldUrl, nameof(oldUrl));
            Guard.ArgumentIsNotNull(newUrl, nameof(newUrl));

            var url = oldUrl.Url;
            _settingsController.Apply(settings =>
                ModifyUserSettings(settings, userSettings =>
                {
                    // The match is an exact string equality on the old Url. If nothing matches,
                    // the list is left unchanged, but the trace after Apply still reports an
                    // update.
                    var updateIndex = userSettings.UserUrlList.FindIndex(s => s.Url == url);
                    if (updateIndex < 0)
                    {
                        Tracer.TraceInformation($"Manager: Cannot find url for update: Url = {url}");
                        return;
                    }

                    // Replacing the item in place keeps its position in the list.
                    userSettings.UserUrlList[updateIndex] = newUrl;
                }),
                _settings
            );
            Tracer.TraceInformation($"Manager: Updated Url = {newUrl.Url}, StartAction = {newUrl.StartAction}");
        }

        [ContractAnnotation("settings: null => halt")]
        public void DeleteUrl(UserUrlSettings settings) => DeleteUrl(settings.Url);

        [ContractAnnotation("url: null => halt")]
        public void DeleteUrl(string url)
        {
            Guard.ArgumentIsNotNull(url, nameof(url));

            Tracer.TraceInformation($"Manager: Deleting Url = {url}");
            _settingsController.Apply(settings =>
                ModifyUserSettings(settings, userSettings =>
                {
                    // Only the first exact match is removed; a URL that differs only in case or
                    // scheme is treated as not found.
                    var urlItem = userSettings.UserUrlList.FirstOrDefault(u => u.Url == url);
                    if (urlItem == null)
                        Tracer.TraceWarning($"Manager: Url for deletion is not in list. Url = {url}");
                    else
                        userSettings.UserUrlList.Remove(urlItem);
                }),
                _settings
            );
        }

        private static void DeleteDuplicatesOfUrl(IList<UserUrlSettings> urls, [NotNull] UserUrlSettings uniqueUrl, Func<UserUrlSettings, bool> shouldRemove = null)
        {
            // With no filter given, every entry that matches is removed.
            shouldRemove = shouldRemove ?? (url => true);

            var urlWithoutScheme = uniqueUrl.Url.RemoveProtocolPrefix();
            // Two URLs count as duplicates when they are equal, ignoring case, after the protocol
            // prefix is stripped from both.
            Predicate<UserUrlSettings> comparator = s => String.Compare(s.Url.RemoveProtocolPrefix(), urlWithoutScheme, StringComparison.OrdinalIgnoreCase) == 0;
            UserUrlSettings duplicate;
            // The search starts over after each removal, so all matches go. The loop ends because
            // each pass removes one item.
            while ((duplicate = urls.FirstOrDefault(u => comparator(u) && shouldRemove(u))) != null)
            {
                Tracer.TraceInformation($"Removed {duplicate.Url}");
                urls.Remove(duplicate);
            }
        }

        private void ReloadSettings()
        {
            Tracer.TraceInformation("ReloadSettings");
            _settings = _settingsController.GetSettings();
        }

        private UserTaskSettings GetOrCreateUserSettings(TaskSettings settings)
        {
            // When the user has no entry, a new one is made from the same settings object, so
            // edits made by ModifyUserSettings land in that object.
            if (!settings.TryGetUserSettings(_userId, out var currentUserSettings))
            {
                Tracer.TraceInformation("User has no settings");
                currentUserSettings = settings.CreateUserSettings(_userId);
            }
            return currentUserSettings;
        }

        private void ModifyUserSettings(TaskSettings settings, Action<UserTaskSettings> modifyUserSettings)
        {
            var currentUserSettings = GetOrCreateUserSettings(settings);
            modifyUserSettings(currentUserSettings);
        }
    }
}
