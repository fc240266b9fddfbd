/*
 * Maintains two sets of applications for the remote-control detection pages. FoundApps comes from
 * the applications task statistics, and HiddenApps comes from the excluded paths in the detection
 * settings. Both sets are rebuilt by resolving each path through the app info provider, and paths
 * that do not resolve are dropped with a warning. The found set is refreshed on each
 * ApplicationsChangedEvent from the task subscription. Both sets are refreshed whenever the
 * settings change, and each refresh raises AppListChanged. SetHidden never edits the sets
 * directly; it writes a modified settings copy, and the settings Changed handler then rebuilds
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Common.Eka.Task;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Tasks.RemoteControlDetection;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.Kis.UI.RemoteControlDetection.Services
{
    /// <summary>
    /// Сервис управления страницей настроек удалённого управления
    /// </summary>
    public sealed class RemoteControlDetectionService : IRemoteControlDetectionService
    {
        /// <summary>
        /// Подписка на события задачи rcd.
        /// </summary>
        private IFilteredTaskEventsSubscription _filteredTaskEventsSubscription;

        /// <summary>
        /// События rcd.
        /// </summary>
        private FilteredTaskEvents _applicationsChangedEvents;

        /// <summary>
        /// Обёртка используемая для управления статистикой рcd.
        /// </summary>
        private readonly ApplicationsStatisticsWrapper _applicationsStatisticsWrapper;

        /// <summary>
        /// Провайдер данных для найденных приложений.
        /// </summary>
        private readonly IApplicationInfoProvider _appInfoProvider;

        /// <summary>
        /// Сервис управления настройками rcd.
        /// </summary>
        private readonly RemoteControlDetectionSettings _rcdSettings;

        /// <summary>Компонентный трассировщик</summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PremiumSupport");

        /// <summary>
        /// Событие, оповещающее подписчиков об изменении списка приложений.
        /// </summary>
        public event Action AppListChanged = () => { };

        /// <summary>Конструктор</summary>
        /// <param name="applicationsTask">Обёртка для задачи поиска приложений.</param>
        /// <param name="applicationsChangedEventsSubscription">Подписка на события поиска приложений.</param>
        /// <param name="settingsManager">Сервис для управления настройками процедуры.</param>
        public RemoteControlDetectionService(
            ApplicationsTask applicationsTask,
            IFilteredTaskEventsSubscription applicationsChangedEventsSubscription,
            ISettingsManager settingsManager,
            IApplicationInfoProvider appInfoProvider)
        {
            // Every dependency is used during construction, so a null would otherwise fail partway
            // through setup.
            Guard.ArgumentIsNotNull(applicationsTask, nameof(applicationsTask));
            Guard.ArgumentIsNotNull(applicationsChangedEventsSubscription, nameof(applicationsChangedEventsSubscription));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(appInfoProvider, nameof(appInfoProvider));

            _applicationsStatisticsWrapper = applicationsTask.GetApplicationsStatisticsWrapper();
            _appInfoProvider = appInfoProvider;
            _rcdSettings = settingsManager.RemoteControlDetectionSettings;

            // The subscription is filtered to ApplicationsChangedEvent structs only, so other task
            // events never reach OnApplicationsChangedEvent.
            var applicationsChangedEvents = applicationsChangedEventsSubscription.SubcribeToStructEvents(
                EkaStructId.Get<ApplicationsChangedEvent>());
            Subscribe(applicationsChangedEvents);

            // Any settings change rebuilds both sets, because the found list is also refreshed,
            // and this raises AppListChanged twice per change.
            _rcdSettings.Changed += (_, _) =>
                                    {
                                        Tracer.TraceInformation("RemoteControlDetectionService has caught RemoteControlDetectionSettings.Changed");
                                        UpdateFoundApps();
                                        UpdateHiddenApps();
                                    };

            // The initial fill passes false so that listeners are not notified during
            // construction, before anyone can have subscribed. Both sets are non-null once the
            // constructor returns.
            UpdateFoundApps(fireAppListChanged: false);
            UpdateHiddenApps(fireAppListChanged: false);

            // Holding the subscription and event objects in fields keeps them referenced for as
            // long as this service lives.
            _filteredTaskEventsSubscription = applicationsChangedEventsSubscription;
            _applicationsChangedEvents = applicationsChangedEvents;
        }

        /// <inheritdoc />
        public IReadOnlySet<RemoteControlDetectionAppInfo> FoundApps { get; private set; }

        /// <inheritdoc />
        public IReadOnlySet<RemoteControlDetectionAppInfo> HiddenApps { get; private set; }

        /// <inheritdoc />
        public void SetHidden(RemoteControlDetectionAppInfo appInfo, bool isHidden)
        {
            // Only the path is used from appInfo, so two entries with the same path hide and
            // unhide together.
            Tracer.TraceInformation($"{nameof(SetHidden)}({appInfo.Path}, {isHidden})");
            _rcdSettings.Apply(
                prevSettings =>
                {
                    // Changes are made on a deep copy, so the previous settings instance passed in
                    // by Apply is left unmodified.
                    var settings = prevSettings.DeepCopy();

                    var path = appInfo.Path;
                    var isAlreadyHidden = settings.ExcludedApplications.Contains(path);
                    // The path is added only if absent and removed only if present. Hiding twice
                    // therefore never duplicates the path, and unhiding a path that is not hidden
                    // is a no-op that still returns the copy.
                    if (isHidden && !isAlreadyHidden)
                    {
                        settings.ExcludedApplications.Add(path);
                    }
                    else if (!isHidden && isAlreadyHidden)
                    {
                        settings.ExcludedApplications.Remove(path);
                    }

                    return settings;
                });
        }

        private void UpdateFoundApps(bool fireAppListChanged = true)
        {
            // The wrapper's statistics are refreshed before its Applications list is read, so the
            // set reflects the latest task data rather than a cached list.
            _applicationsStatisticsWrapper.RefreshStatistic();

            // GetAppInfos is lazy; ToHashSet is what actually runs the lookups, and it replaces
            // the whole set at once.
            FoundApps = GetAppInfos(_applicationsStatisticsWrapper.Applications)
                .ToHashSet();

            if (fireAppListChanged)
            {
                Tracer.TraceInformation("UpdateFoundApps is going to fire AppListChanged");
                // AppListChanged starts with an empty handler, so it can be invoked without a null
                // check even with no subscribers.
                AppListChanged();
            }
        }

        private void UpdateHiddenApps(bool fireAppListChanged = true)
        {
            // Reads the current settings on each call, so after SetHidden's Apply the hidden set
            // reflects the new excluded paths.
            HiddenApps = GetAppInfos(_rcdSettings.GetSettings().ExcludedApplications)
                .ToHashSet();

            if (fireAppListChanged)
            {
                Tracer.TraceInformation("UpdateHiddenApps is going to fire AppListChanged");
                AppListChanged();
            }
        }

        /// <summary>
        /// An iterator that performs one provider lookup per path as it is enumerated. Entries
        /// whose lookup does not return sOk are skipped, so the result can be shorter than the
        /// input.
        /// </summary>
        private IEnumerable<RemoteControlDetectionAppInfo> GetAppInfos(IEnumerable<string> paths)
        {
            foreach (var path in paths)
            {
                var result = _appInfoProvider.GetApplicationInfoByPath(path, out var appInfo);

                if (result == ResultCode.sOk)
                {
                    var versionInfoProduct = appInfo.ExecModuleInfo.VersionInfo.Product;
                    // For the path "C:\Tools\x.exe" with an empty product name, the name becomes
                    // "x.exe".
                    var appName = !string.IsNullOrEmpty(versionInfoProduct)
                                      ? versionInfoProduct
                                      : Path.GetFileName(path);

                    // Path is kept exactly as supplied, so hidden entries keep the same path
                    // string that was stored in ExcludedApplications.
                    yield return new RemoteControlDetectionAppInfo
                                 {
                                     Id     = appInfo.Id,
                                     Path   = path,
                                     Name   = appName,
                                     Vendor = appInfo.ExecModuleInfo.VersionInfo.Vendor
                                 };
                }
                else
                {
                    TraceWarn($"{nameof(GetAppInfos)}: result == {result} for \"{path}\".");
                }
            }
        }

        /// <summary>
        /// Подписывает на события по завершению работы процедуры.
        /// </summary>
        /// <param name="applicationsChangedEvents">События процедуры.</param>
        private void Subscribe(FilteredTaskEvents applicationsChangedEvents)
        {
            // The handler is wrapped weakly, and the second delegate unsubscribes it, so the event
            // source does not by itself keep this service alive.
            applicationsChangedEvents.OnPublishEvent += WeakEventHandler.Wrap<FilteredTaskEvents.OnPublishHandler>(
                OnApplicationsChangedEvent,
                (eh) => applicationsChangedEvents.OnPublishEvent -= eh);
        }

        /// <summary>
        /// Обработчик сообщений об изменении списка приложений в окружении (ApplicationsChangedEvent).
        /// </summary>
        private void OnApplicationsChangedEvent(TaskDescriptor taskDescriptor, EkaStruct eventData)
        {
            Tracer.TraceInformation("RemoteControlDetectionService has caught ApplicationsChangedEvent");
            // Only the found set depends on task events; the hidden set changes only through
            // settings.
            UpdateFoundApps();
        }

        /// <summary>
        /// Prefixes warnings with the class name because the tracer component is shared with other
        /// classes.
        /// </summary>
        private static void TraceWarn(string message)
        {
            Tracer.TraceWarning($"[{nameof(RemoteControlDetectionService)}] {message}");
        }
    }
}
