/*
 * Manages the Anti-Banner task settings one Windows user at a time. The task settings hold a list
 * of per-user entries keyed by the binary SID, plus a default set of user settings. A read returns
 * the current user's entry. If the user has no entry yet, it returns a deep copy of the defaults
 * with every required subscription turned on. A write replaces the user's entry, or adds one,
 * using a deep copy. Apply wraps a user-level change in the base class's whole-settings apply. The
 * IDs of the required subscriptions are fetched lazily, once per instance.
 */
namespace NorveVia.Kis.UI.Services.Settings
{
    using System;
    using System.Linq;
    using Platform.NativeInterop;
    using Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
    using Platform.NativeInterop.Eka.Bl;
    using Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
    using NorveVia.UI.Core.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using AntiBanner;
    using NorveVia.UI.Common.Eka;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Platform.Services.Settings.TaskManager2;
    using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
    using NorveVia.UI.Framework.Extensions.Collections;
    using NorveVia.UI.Framework.Extensions.Lists;
    using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

    /// <summary>
    /// Данные по настройкам Анти-баннера.
    /// </summary>
    public sealed class AntiBannerSettings : MonitoringTaskSettingsBase<TaskSettings>
    {
        /// <summary>
        /// Gives the current user's SID in string form for traces and in binary form, which is the
        /// key for per-user entries.
        /// </summary>
        private readonly IIdentityProvider _identityProvider;
        /// <summary>
        /// The IDs of the required subscriptions, computed on first access and then cached for the
        /// life of this instance.
        /// </summary>
        private readonly Lazy<uint[]> _requiredSubscriptions;
        private readonly ComponentTracer _tracer = ComponentTracer.Get("Settings");

        /// <summary>
        /// Создает экземпляр класса <see cref="AntiBannerSettings"/>
        /// </summary>
        /// <param name="settingsKind">Тип настроек</param>
        /// <param name="statistics">Времена выполнения команд обработки настроек.</param>
        /// <param name="taskManager">Менеджер задач.</param>
        /// <param name="configurationEventsSubscription">Подписка на события обновления настроек задачи.</param>
        /// <param name="taskSettingModifiersHolder">Список фильтров преобразований настроек</param>
        /// <param name="identityProvider">Провайдер идентификации.</param>
        /// <param name="subscriptionProvider">Провайдер подписок.</param>
        /// <param name="settingsSavedNotifier">Уведомитель об окончании сохранения/применения настроек.</param>
        public AntiBannerSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            TaskModifiersHolder taskSettingModifiersHolder,
            IIdentityProvider identityProvider,
            ISubscriptionsProvider subscriptionProvider,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(
                settingsKind,
                statistics,
                taskManager,
                configurationEventsSubscription,
                ProfileNameConverter.NativeNameToString(ProfileName.AntiBanner),
                taskSettingModifiersHolder,
                settingsSavedNotifier)
        {
            // Both arguments are checked here because the subscription provider is only captured
            // by the lambda below, so a null would otherwise surface only at the first lazy
            // access.
            Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));
            Guard.ArgumentIsNotNull(subscriptionProvider, nameof(subscriptionProvider));

            _identityProvider = identityProvider;

            // The provider is called only when EnableRequiredSubscriptions first runs, which
            // happens only when a user has no entry yet.
            _requiredSubscriptions = new Lazy<uint[]>(() => subscriptionProvider.GetAvailableSubscriptions()
                .RequiredSubscriptions.Select(s => s.Id).ToArray());
        }

        /// <summary>
        /// Получает текущие пользовательские настройки задачи.
        /// </summary>
        /// <returns>Пользовательские настройки задачи.</returns>
        public TaskUserSettings GetCurrentUserSettings()
        {
            return GetCurrentUserSettings(GetSettings());
        }

        /// <summary>
        /// Получает текущие пользовательские настройки задачи.
        /// </summary>
        /// <param name="taskSettings">Настройки задачи.</param>
        /// <returns>Пользовательские настройки задачи.</returns>
        public TaskUserSettings GetCurrentUserSettings(TaskSettings taskSettings)
        {
            Guard.ArgumentIsNotNull(taskSettings, nameof(taskSettings));

            // If an entry exists, its own Settings object is returned, so editing it edits the
            // passed taskSettings. A newly created object is not stored until UpdateUserSettings
            // is called.
            return GetOrCreateUserSettings(taskSettings, _identityProvider.CurrentUserSidInBinaryForm);
        }

        /// <summary>
        /// Применить настройки.
        /// </summary>
        /// <param name="change">Действие производящее все необходимые изменения в настройках.</param>
        public void Apply(Action<TaskUserSettings> change)
        {
            Guard.ArgumentIsNotNull(change, nameof(change));
            // Enabled is read before the change runs, so the trace shows the state before the
            // change.
            _tracer.TraceInformation($"AntiBannerSettings: Apply settings for user {_identityProvider.CurrentUserSid}. AntiBanner is {(Enabled ? "on" : "off")}.");
            // The SID is read once, outside the lambda, so the lookup and the write-back use the
            // same key.
            byte[] userSid = _identityProvider.CurrentUserSidInBinaryForm;
            // The transform fetches or creates the user's entry, lets the caller change it, and
            // then stores it back into the whole task settings.
            Apply(settings =>
            {
                TaskUserSettings userSettings = GetOrCreateUserSettings(settings, userSid);
                change(userSettings);
                // Without this write-back, changes made for a user who had no entry would stay in
                // a detached copy and be lost.
                UpdateUserSettings(settings, userSettings, userSid);

                return settings;
            });
        }

        /// <summary>
        /// Обновляет пользовательские настройки задачи <paramref name="taskSettings"/> для текущего пользователя.
        /// </summary>
        /// <param name="taskSettings">Настройки задачи.</param>
        /// <param name="userSettings">Пользовательские настройки задачи.</param>
        public void UpdateUserSettings(TaskSettings taskSettings, TaskUserSettings userSettings)
        {
            // The public overload always targets the current user's SID.
            UpdateUserSettings(taskSettings, userSettings, _identityProvider.CurrentUserSidInBinaryForm);
        }

        private void UpdateUserSettings(TaskSettings taskSettings, TaskUserSettings userSettings, byte[] userSid)
        {
            Guard.ArgumentIsNotNull(taskSettings, nameof(taskSettings));
            Guard.ArgumentIsNotNull(userSettings, nameof(userSettings));
            Guard.ArgumentIsNotNull(userSid, nameof(userSid));

            // A deep copy is stored, so later edits to the caller's userSettings do not reach the
            // stored entry.
            var perUserSettings = new TaskPerUserSettings
            {
                Settings = userSettings.DeepCopy(),
            };
            perUserSettings.User.AddRange(userSid);
            // SIDs are compared byte by byte. The first matching entry is replaced, otherwise the
            // new entry is appended, so each call adds at most one entry.
            taskSettings.UsersSettings.ReplaceFirstOrAdd(us => us.User.SequenceEqual(userSid), perUserSettings);
        }

        private TaskUserSettings GetOrCreateUserSettings(TaskSettings taskSettings, byte[] userSid)
        {
            Guard.ArgumentIsNotNull(taskSettings, nameof(taskSettings));
            Guard.ArgumentIsNotNull(userSid, nameof(userSid));

            // If several entries match the same SID, the first one in the list wins.
            TaskPerUserSettings taskUserSettings = taskSettings.UsersSettings
                .FirstOrDefault(u => u.User.SequenceEqual(userSid));

            if (taskUserSettings != null)
                return taskUserSettings.Settings;

            _tracer.TraceInformation($"AntiBannerSettings.GetOrCreateUserSettings: " +
                    $"Create settings from default settings for user {_identityProvider.CurrentUserSid}");
            // The copy keeps the changes below out of DefaultUserSettings, which later new users
            // still start from.
            TaskUserSettings settings = taskSettings.DefaultUserSettings.DeepCopy();
            EnableRequiredSubscriptions(settings);
            return settings;
        }

        /// <summary>
        /// Example: required IDs {10, 20}, and the list holds 10 (disabled) and 30. Then 10 is
        /// enabled, 20 is appended as enabled, and 30 is left unchanged.
        /// </summary>
        private void EnableRequiredSubscriptions(TaskUserSettings userSettings)
        {
            Guard.ArgumentIsNotNull(userSettings, nameof(userSettings));

            // A fresh set is built on each call, so the removals below leave the cached array
            // intact.
            var subscriptions = _requiredSubscriptions.Value.ToHashSet();
            foreach (SubscriptionSettings subscriptionSettings in userSettings.SubscriptionsSettings)
            {
                if (subscriptions.Contains(subscriptionSettings.Subscription))
                {
                    subscriptionSettings.Enabled = true;
                    // Removing the ID means that if the list holds the same ID twice, only the
                    // first occurrence is forced on.
                    subscriptions.Remove(subscriptionSettings.Subscription);
                }
            }

            // IDs still in the set have no entry in the list. They are appended as enabled, in the
            // set's enumeration order.
            if (subscriptions.Count > 0)
                userSettings.SubscriptionsSettings.AddRange(subscriptions.Select(
                    id => new SubscriptionSettings { Subscription = id, Enabled = true }));
        }
    }
}
