namespace NorveVia.Kis.UI.ParentalControl.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;
    using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Core.Urls;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Settings;

    /// <summary>
    /// Extension methods for parental control settings
    /// </summary>
    public static class ParentalControlSettings
    {
        /// <summary>
        /// The profile name to get default settings
        /// </summary>
        public const string DefaultProfile = ".DEFAULT";

        /// <summary>
        /// The profile name to get statistic settings
        /// </summary>
        public const string OnlyStatisticsProfile = ".STATISTICS";

        /// <summary>
        /// The profile name to get child settings
        /// </summary>
        public const string ChildProfile = ".CHILD";

        /// <summary>
        /// The profile name to get teenager settings
        /// </summary>
        public const string TeenagerProfile = ".TEENAGER";

        /// <summary>
        /// The timespan that corresponds to the default daily computer usage limit
        /// </summary>
        private static readonly TimeSpan DailyLimitDefaultValue = TimeSpan.FromHours(2);

        /// <summary>
        /// The timespan that corresponds to default outage reqularity
        /// </summary>
        private static readonly TimeSpan OutageRegularityDefaultValue = TimeSpan.FromHours(1);

        /// <summary>
        /// The timespan that corresponds to default outage duration
        /// </summary>
        private static readonly TimeSpan OutageDurationDefaultValue = TimeSpan.FromMinutes(15);

        /// <summary>
        /// Gets the settings per user.
        /// </summary>
        /// <param name="parCtlTaskSettings">The par CTL task settings.</param>
        /// <param name="userProfileName">The user profile name.</param>
        /// <returns>The settings per user.</returns>
        public static ParentalControlExUserSettings GetPerUserSettings(
            this ISettingsWithEnabled<ParentalControlExTaskSettings> parCtlTaskSettings,
            string userProfileName)
        {
            // No empty-name check here, unlike the string overload below; the task settings are
            // read through GetSettings on every call.
            Guard.ArgumentIsNotNull(parCtlTaskSettings, null, nameof(parCtlTaskSettings));

            return parCtlTaskSettings.GetSettings().GetUserSettings(userProfileName);
        }

        /// <summary>
        /// Gets the settings per user.
        /// </summary>
        /// <param name="parCtlTaskSettings">The par CTL task settings.</param>
        /// <param name="userId">The user id.</param>
        /// <returns>Get per user settings</returns>
        public static ParentalControlExUserSettings GetPerUserSettings(
            this ParentalControlExTaskSettings parCtlTaskSettings,
            string userId)
        {
            Guard.ArgumentIsNotNull(parCtlTaskSettings, null, nameof(parCtlTaskSettings));
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty", nameof(userId));

            return parCtlTaskSettings.GetUserSettings(userId);
        }

        /// <summary>
        /// Gets the profile settings.
        /// </summary>
        /// <param name="parCtlTaskSettings">The par CTL task settings.</param>
        /// <param name="profileType">The user profile type.</param>
        /// <returns>Get profile settings</returns>
        public static ParentalControlExUserSettings GetProfileSettings(
            this ParentalControlExTaskSettings parCtlTaskSettings,
            ParentalControlProfileType profileType)
        {
            Guard.ArgumentIsNotNull(parCtlTaskSettings, null, nameof(parCtlTaskSettings));

            // Profile types other than the four presets map to an empty name (see GetProfileName),
            // and the lookup is done with that name.
            return parCtlTaskSettings.GetUserSettings(GetProfileName(profileType));
        }

        /// <summary>
        /// Sets default values for existing settings
        /// </summary>
        /// <param name="userSettings">The user settings to handle</param>
        /// <param name="applicationSettingsController">The controller of application settings</param>
        /// <param name="saveSettings">The settings saver</param>
        /// <returns>Returns the same settings object</returns>
        public static ParentalControlExUserSettings SetDefaults(
            this ParentalControlExUserSettings userSettings,
            ApplicationSettingsController applicationSettingsController,
            Action<ParentalControlExUserSettings> saveSettings = null)
        {
            Guard.ArgumentIsNotNull(userSettings, null, nameof(userSettings));
            Guard.ArgumentIsNotNull(applicationSettingsController, null, nameof(applicationSettingsController));

            // The nested SetDefaults calls get callbacks that only raise this flag, so nothing is
            // saved part by part. The whole user settings object is saved at most once, after both
            // parts are checked.
            var isChanged = false;

            // Both parts are always processed, even when the first one already changed something.
            userSettings.ComputerControl.SetDefaults(settings => { isChanged = true; });
            userSettings.AppControl.SetDefaults(applicationSettingsController, settings => { isChanged = true; });

            if (saveSettings != null && isChanged)
            {
                saveSettings(userSettings);
            }

            return userSettings;
        }

        /// <summary>
        /// Sets default values for missing schedule settings
        /// </summary>
        /// <param name="computerControl">The Computer Control settings to handle</param>
        /// <param name="saveSettings">The settings saver</param>
        /// <returns>Returns the same settings object</returns>
        public static ComputerControlSettings SetDefaults(
            this ComputerControlSettings computerControl, Action<ComputerControlSettings> saveSettings = null)
        {
            Guard.ArgumentIsNotNull(computerControl, null, nameof(computerControl));

            var isChanged = false;

            // Monday stands for the working days and Saturday for the weekend. A single zero on
            // the sample day overwrites every day in its group, including days that had their own
            // values.
            var week = computerControl.WeekTimeSpace;

            // 0 is treated as a missing value and replaced with the default.
            // we can't decide if 0 is correct user's choice or it was omitted, so it's default behavior for such settings
            if (week.Monday.DayLimitInSeconds == 0)
            {
                // 2 hours = 7200 seconds.
                week.GetWorkingDays().ForEach(day => day.DayLimitInSeconds = (uint)DailyLimitDefaultValue.TotalSeconds);
                isChanged = true;
                ParCtrlTrace.Tracer.TraceInformation("WeekdaysDailyLimit wasn't configured before");
            }

            if (week.Saturday.DayLimitInSeconds == 0)
            {
                week.GetWeekendDays().ForEach(day => day.DayLimitInSeconds = (uint)DailyLimitDefaultValue.TotalSeconds);
                isChanged = true;
                ParCtrlTrace.Tracer.TraceInformation("WeekendsDailylLimit wasn't configured before");
            }

            if (week.Monday.OutageRegularityInSeconds == 0)
            {
                // The outage checks look only at Monday but write every day of the week: 1 hour =
                // 3600 seconds here, and 15 minutes = 900 seconds below.
                week.GetWeekDays().ForEach(day => day.OutageRegularityInSeconds = (uint)OutageRegularityDefaultValue.TotalSeconds);
                isChanged = true;
                ParCtrlTrace.Tracer.TraceInformation("OutageRegularity wasn't configured before");
            }

            if (week.Monday.OutageDurationInSeconds == 0)
            {
                week.GetWeekDays().ForEach(day => day.OutageDurationInSeconds = (uint)OutageDurationDefaultValue.TotalSeconds);
                isChanged = true;
                ParCtrlTrace.Tracer.TraceInformation("OutageDuration wasn't configured before");
            }

            // Runs after the zero checks. A day that allows the whole day must not keep day ranges
            // turned on, so the ranges are switched off.
            week.GetWeekDays().ForEach(day =>
                {
                    if (day.IsWholeDayAllowed() && day.UseDayRanges)
                    {
                        day.UseDayRanges = false;
                        isChanged = true;
                        ParCtrlTrace.Tracer.TraceInformation("after upgrade from Draveza16 it may happen");
                    }
                });

            // Saved once, after all steps. With no saver, the changes stay only in the passed
            // object.
            if (saveSettings != null && isChanged)
            {
                ParCtrlTrace.Tracer.TraceInformation("Save settings in SetDefaults for ComputerControlSettings");
                saveSettings(computerControl);
            }

            return computerControl;
        }

        /// <summary>
        /// Sets default values for missing applications settings
        /// </summary>
        /// <param name="appControl">The Application Control settings to handle</param>
        /// <param name="applicationSettingsController">The controller to configure settings, see <see cref="ApplicationSettingsController.SetDefaultGameRatingSystem"/></param>
        /// <param name="saveSettings">The settings saver</param>
        /// <returns>Returns the same settings object</returns>
        public static AppControlUserSettings SetDefaults(
            this AppControlUserSettings appControl,
            ApplicationSettingsController applicationSettingsController,
            Action<AppControlUserSettings> saveSettings = null)
        {
            Guard.ArgumentIsNotNull(appControl, null, nameof(appControl));
            Guard.ArgumentIsNotNull(applicationSettingsController, null, nameof(applicationSettingsController));

            var isChanged = false;

            var age = appControl.AgeRequirements;
            // When no rating system is set, the controller's default is applied and read back.
            // This changes the controller's state even when saveSettings is null.
            var ratingSystem = applicationSettingsController.GetGameRatingSystem();
            if (ratingSystem == RatingSystem.None)
            {
                applicationSettingsController.SetDefaultGameRatingSystem();
                ratingSystem = applicationSettingsController.GetGameRatingSystem();
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Default game rating system is {ratingSystem}");
            }

            // The stored age is replaced by the numeric value of the category it converts to in
            // the active system. The ESRB result goes through a PegiRatingCategories cast so both
            // branches give one type for the uint conversion. When the two values are equal, the
            // age already matches a category.
            var defaultAge = (uint)(ratingSystem == RatingSystem.Esrb
                ? (PegiRatingCategories)ApplicationSettingsController.ConvertAgeToEsrbCategory(age)
                : ApplicationSettingsController.ConvertAgeToPegiCategory(age));

            if (defaultAge != age)
            {
                appControl.AgeRequirements = defaultAge;
                isChanged = true;
                ParCtrlTrace.Tracer.TraceInformation("ApplicationUsage: age by category is different from age in settings");
            }

            if (saveSettings != null && isChanged)
            {
                saveSettings(appControl);
                ParCtrlTrace.Tracer.TraceInformation("Save settings in SetDefaults for AppControlUserSettings");
            }

            return appControl;
        }

        /// <summary>
        /// Gets the name of the profile.
        /// </summary>
        /// <param name="profileType">Type of the profile.</param>
        /// <returns>The profile name or an empty string for other profile types</returns>
        public static string GetProfileName(ParentalControlProfileType profileType) =>
            profileType switch
            {
                ParentalControlProfileType.Child => ChildProfile,
                ParentalControlProfileType.Teenager => TeenagerProfile,
                ParentalControlProfileType.Default => DefaultProfile,
                ParentalControlProfileType.OnlyStatistics => OnlyStatisticsProfile,
                _ => string.Empty,
            };

        /// <summary>
        /// Fast version of <see cref="GetUserSettingsProfileType(ISettingsWithEnabled{ParentalControlExTaskSettings}, ParentalControlExUserSettings, ApplicationSettingsController)"/>
        /// </summary>
        /// <param name="settings">The whole parental control task settings</param>
        /// <param name="userId">The id (SID) of user to choose</param>
        /// <param name="applicationSettingsController">The controller of application settings</param>
        /// <returns>The profile or <see cref="ParentalControlProfileType.Custom"/> if user isn't handled by account control</returns>
        public static ParentalControlProfileType GetUserSettingsProfileType(
            this ISettingsWithEnabled<ParentalControlExTaskSettings> settings,
            string userId,
            ApplicationSettingsController applicationSettingsController)
        {
            Guard.ArgumentIsNotNull(settings, null, nameof(settings));
            Guard.ArgumentIsNotNull(applicationSettingsController, null, nameof(applicationSettingsController));
            Guard.ArgumentIsNotNullOrEmpty(userId, null, nameof(userId));

            // Reads this user's settings from the task settings and then runs the same comparison
            // as the overload below.
            var userSettings = settings.GetPerUserSettings(userId);
            return settings.GetUserSettingsProfileType(userSettings, applicationSettingsController);
        }

        /// <summary>
        /// Determines the settings profile of the given user.
        /// </summary>
        /// <param name="settings">The whole parental control task settings</param>
        /// <param name="userSettings">The user settings to determine profile type </param>
        /// <param name="applicationSettingsController">The controller of application settings</param>
        /// <returns>The profile or <see cref="ParentalControlProfileType.Custom"/> if user isn't handled by account control</returns>
        public static ParentalControlProfileType GetUserSettingsProfileType(
            this ISettingsWithEnabled<ParentalControlExTaskSettings> settings,
            ParentalControlExUserSettings userSettings,
            ApplicationSettingsController applicationSettingsController)
        {
            Guard.ArgumentIsNotNull(settings, null, nameof(settings));
            Guard.ArgumentIsNotNull(userSettings, null, nameof(userSettings));
            Guard.ArgumentIsNotNull(applicationSettingsController, null, nameof(applicationSettingsController));

            // The presets are checked in a fixed order: Default, Child, Teenager, then
            // OnlyStatistics. If a user matches more than one preset, the first one wins. Only the
            // presets get defaults, and with no saver those defaults are not persisted. The user
            // settings are compared as passed in.
            if (AreSettingsEqual(userSettings, settings.GetPerUserSettings(DefaultProfile).SetDefaults(applicationSettingsController)))
            {
                return ParentalControlProfileType.Default;
            }

            if (AreSettingsEqual(userSettings, settings.GetPerUserSettings(ChildProfile).SetDefaults(applicationSettingsController)))
            {
                return ParentalControlProfileType.Child;
            }

            if (AreSettingsEqual(userSettings, settings.GetPerUserSettings(TeenagerProfile).SetDefaults(applicationSettingsController)))
            {
                return ParentalControlProfileType.Teenager;
            }

            if (AreSettingsEqual(userSettings, settings.GetPerUserSettings(OnlyStatisticsProfile).SetDefaults(applicationSettingsController)))
            {
                return ParentalControlProfileType.OnlyStatistics;
            }

            // No preset matched.
            return ParentalControlProfileType.Custom;
        }

        /// <summary>
        /// Compares the settings.
        /// </summary>
        /// <param name="settings1">The settings1.</param>
        /// <param name="settings2">The settings2.</param>
        /// <returns>Get settings are equal or not</returns>
        private static bool AreSettingsEqual(this ParentalControlExUserSettings settings1, ParentalControlExUserSettings settings2)
        {
            // A null on either side never counts as equal, so a missing preset falls through to
            // the next check.
            if (settings2 == null || settings1 == null)
            {
                return false;
            }

            // Only these eight sections decide a match; any other member of the user settings is
            // ignored. The comparison stops at the first section that differs.
            return settings1.PersonalInfo.Equals(settings2.PersonalInfo) &&
                   settings1.Keywords.Equals(settings2.Keywords) &&
                   settings1.AppControl.Equals(settings2.AppControl) &&
                   settings1.ComputerControl.Equals(settings2.ComputerControl) &&
                   settings1.WebControl.Equals(settings2.WebControl) &&
                   settings1.InternetControl.Equals(settings2.InternetControl) &&
                   settings1.SafeSearch.Equals(settings2.SafeSearch) &&
                   settings1.FileDownloadControl.Equals(settings2.FileDownloadControl);
        }

        /// <summary>
        /// Find by item url1.
        /// </summary>
        /// <param name="websiteExclusions">The Website Exclusions.</param>
        /// <param name="websiteUrl">The website url.</param>
        /// <returns>Find by item url1 in exclusions</returns>
        public static WebControlBlackWhiteListItem FindItemByUrl(this IEnumerable<WebControlBlackWhiteListItem> websiteExclusions, string websiteUrl)
        {
            Guard.ArgumentIsNotNull(websiteExclusions, null, nameof(websiteExclusions));
            Guard.ArgumentIsNotNull(websiteUrl, null, nameof(websiteUrl));

            // Returns the first item whose name matches by AreEqualUrls, or null when there is
            // none.
            return websiteExclusions.FirstOrDefault(item => WebsiteUrlHelpers.AreEqualUrls(item.Name, websiteUrl));
        }

        /// <summary>
        /// Returns a string that represents a set of <see cref="WebControlBlackWhiteListItem"/>.
        /// </summary>
        /// <param name="websiteExclusions">Set of <see cref="WebControlBlackWhiteListItem"/>."/></param>
        /// <returns>Get string represents a set of <see cref="WebControlBlackWhiteListItem"/></returns>
        public static string FieldsToString(this IEnumerable<WebControlBlackWhiteListItem> websiteExclusions)
        {
            Guard.ArgumentIsNotNull(websiteExclusions, null, nameof(websiteExclusions));

            // An empty sequence gives an empty string.
            return string.Join(";\n", websiteExclusions.Select(FieldsToString));
        }

        /// <summary>
        /// Returns a string that represents a <see cref="WebControlBlackWhiteListItem"/>.
        /// </summary>
        /// <param name="item">Instance of <see cref="WebControlBlackWhiteListItem"/>.</param>
        /// <returns>Get string represents a <see cref="WebControlBlackWhiteListItem"/></returns>
        public static string FieldsToString(this WebControlBlackWhiteListItem item)
        {
            Guard.ArgumentIsNotNull(item, null, nameof(item));

            return $"Url = {item.Name}, Blocked = {item.Blocked}, NeedExpandMask = {item.needExpandMask}, Enabled = {item.Enabled}, Time = {item.Timestamp}";
        }
    }
}
