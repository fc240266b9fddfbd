/*
 * Gathers the pieces of one settings save into lists that are created on first use: task manager
 * and ad hoc change requests keyed by profile, serialized profile configs, and facade, service and
 * compatibility layer structs. AddToContainer then copies them into a native AggregatedSettings
 * object. Afterwards the apply side reports back: OnBeginApplySettings marks the synchronous
 * settings as applied, and the completion methods mark single change requests done by their list
 * index. Each report either raises an outcome directly or checks HasUnappliedSettings, and
 * RaiseCompletedEvent lets the settings source hear at most one of Success, Cancelled or Error.
 * Callers can also attach arbitrary objects to the container as tags.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Enums.ApplicationInfrastructure;
using static NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using NorveVia.UI.Common.Eka;

namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
    internal class SettingsContainer : ISettingsContainer
    {
        public SettingsContainer(ISettingsSource settingsSource, IPragueSerializer pragueSerializer, ComponentTracer tracer, bool supressNotification)
        {
            Guard.ArgumentIsNotNull(settingsSource);
            Guard.ArgumentIsNotNull(pragueSerializer);
            Guard.ArgumentIsNotNull(tracer);

            SettingsSource = settingsSource;
            _pragueSerializer = pragueSerializer;
            _tracer = tracer;
            SupressSettingsSavedNotification = supressNotification;
        }

        public bool SupressSettingsSavedNotification { get; }

        /// <summary>
        /// True while work is outstanding. An unfinished change request always counts. The four
        /// synchronous lists count only until OnBeginApplySettings sets _syncSettingsApplied. A
        /// null list compares as not greater than zero, so never-used lists are ignored. Example:
        /// one task manager request, completed, plus one facade struct before apply begins gives
        /// true; after OnBeginApplySettings it gives false.
        /// </summary>
        public bool HasUnappliedSettings
        {
            get
            {
                return _taskManagerChangeRequests?.Any(r => !r.IsCompleted) == true
                    || _pragueAdHocChangeRequests?.Any(r => !r.IsCompleted) == true
                    || (!_syncSettingsApplied
                        && (_facadeSettings?.Count > 0
                            || _legacyTaskManagerSettings?.Count > 0
                            || _serviceSettings?.Count > 0
                            || _compatibilityLayerSettings?.Count > 0));
            }
        }

        /// <summary>
        /// Counts every added request, completed or not, and is zero while no request has been
        /// added.
        /// </summary>
        public int TaskManagerChangeRequestsCount => _taskManagerChangeRequests?.Count ?? 0;

        public int PragueAdHocChangeRequestsCount => _pragueAdHocChangeRequests?.Count ?? 0;

        /// <summary>
        /// The request's position in _taskManagerChangeRequests becomes its requestId. The first
        /// request added is id 0, the next id 1, and so on.
        /// </summary>
        public void AddChangeRequest(string profile, TaskConfigurationOptions options, IConfigurationChangeRequest<TaskConfiguration> changeRequest)
        {
            Guard.ArgumentIsNotNull(profile);
            Guard.ArgumentIsNotNull(changeRequest);

            var wrapper = new ChangeRequestWrapper<TaskConfiguration>
            {
                Profile = profile,
                Options = options,
                ChangeRequest = changeRequest,
            };

            AddItem(ref _taskManagerChangeRequests, wrapper);
            _tracer.TraceInformation($"Change request for profile '{profile}' with options '{options}' added");
        }

        /// <summary>
        /// Same as the TaskConfiguration overload, but the request goes to the separate ad hoc
        /// list, which numbers its requestIds from 0 on its own.
        /// </summary>
        public void AddChangeRequest(string profile, TaskConfigurationOptions options, IConfigurationChangeRequest<Cfg> changeRequest)
        {
            Guard.ArgumentIsNotNull(profile);
            Guard.ArgumentIsNotNull(changeRequest);

            var wrapper = new ChangeRequestWrapper<Cfg>
            {
                Profile = profile,
                Options = options,
                ChangeRequest = changeRequest,
            };

            AddItem(ref _pragueAdHocChangeRequests, wrapper);
            _tracer.TraceInformation($"Change request (pragueAdHoc) for profile '{profile}' with options '{options}' added");
        }

        public void AddFacadeSettings(EkaStruct settings)
        {
            Guard.ArgumentIsNotNull(settings);

            AddItem(ref _facadeSettings, settings);
            _tracer.TraceInformation($"Facade settings of type '{settings.GetType().FullName}' added");
        }

        /// <summary>
        /// The config is serialized right away, so later changes to the cfg object do not reach the
        /// stored settings.
        /// </summary>
        public void AddProfile(string profile, Cfg cfg)
        {
            Guard.ArgumentIsNotNull(profile);
            Guard.ArgumentIsNotNull(cfg);

            var legacyTaskManagerSettings = new LegacyTaskManagerSettings
            {
                Profile = profile,
            };

            legacyTaskManagerSettings.Settings.AddRange(_pragueSerializer.Serialize(cfg));

            AddItem(ref _legacyTaskManagerSettings, legacyTaskManagerSettings);
            _tracer.TraceInformation($"Profile settings '{profile}' added");
        }

        public void AddServiceSettings(string serviceName, EkaStruct settings)
        {
            Guard.ArgumentIsNotNull(serviceName);
            Guard.ArgumentIsNotNull(settings);

            var serviceSetting = new ServiceSettings
            {
                ServiceName = serviceName
            };

            // This ensures we don't modify the input settings no matter what does the consumer do with 'settings' object afterwards
            serviceSetting.SetSettings(settings.DeepCopy());
            AddItem(ref _serviceSettings, serviceSetting);
            _tracer.TraceInformation($"Settings for service '{serviceSetting.ServiceName}' added");
        }

        /// <summary>
        /// settingsId only appears in the trace message. The stored copy, not the caller's object,
        /// is what AddToContainer appends.
        /// </summary>
        public void AddCompatibilityLayerSettings(CompatibleSettingsId settingsId, EkaStruct settings)
        {
            Guard.ArgumentIsNotNull(settings);

            AddItem(ref _compatibilityLayerSettings, settings.DeepCopy());
            _tracer.TraceInformation($"Settings for compatibilityLayer with id '{settingsId}' added");
        }

        /// <summary>
        /// Dispatches on T at runtime. When T equals TaskConfiguration or Cfg, the casts are
        /// identity conversions. Any other T, or a list that was never created, yields an empty
        /// sequence.
        /// </summary>
        public IEnumerable<KeyValuePair<TaskConfigurationOptions, IConfigurationChangeRequest<T>>> GetChangeRequests<T>(string profile)
        {
            Guard.ArgumentIsNotNull(profile);

            if (typeof(T) == typeof(TaskConfiguration))
            {
                if (_taskManagerChangeRequests is not null)
                {
                    // The result is lazy, so the profile filter runs when the caller enumerates it
                    // and sees any requests added after this call.
                    return (IEnumerable<KeyValuePair<TaskConfigurationOptions, IConfigurationChangeRequest<T>>>)GetChangeRequests((IEnumerable<ChangeRequestWrapper<TaskConfiguration>>)_taskManagerChangeRequests, profile);
                }
            }
            else if (typeof(T) == typeof(Cfg))
            {
                if (_pragueAdHocChangeRequests is not null)
                {
                    return (IEnumerable<KeyValuePair<TaskConfigurationOptions, IConfigurationChangeRequest<T>>>)GetChangeRequests((IEnumerable<ChangeRequestWrapper<Cfg>>)_pragueAdHocChangeRequests, profile);
                }
            }

            return Enumerable.Empty<KeyValuePair<TaskConfigurationOptions, IConfigurationChangeRequest<T>>>();
        }

        /// <summary>
        /// Setting the same key again overwrites the earlier value. The dictionary is created on
        /// the first store.
        /// </summary>
        public void StoreTag(object key, object value)
        {
            Guard.ArgumentIsNotNull(key);

            _tags ??= new Dictionary<object, object>();
            _tags[key] = value;
        }

        public object GetTag(object key)
        {
            Guard.ArgumentIsNotNull(key);

            // Returns null when no tag was ever stored.
            return _tags?.GetValueOrDefault(key);
        }

        private IEnumerable<KeyValuePair<TaskConfigurationOptions, IConfigurationChangeRequest<T>>> GetChangeRequests<T>(IEnumerable<ChangeRequestWrapper<T>> changeRequests, string profile)
        {
            return changeRequests
                .Where(r => r.Profile == profile)
                .Select(r => new KeyValuePair<TaskConfigurationOptions, IConfigurationChangeRequest<T>>(r.Options, r.ChangeRequest));
        }

        internal ISettingsSource SettingsSource { get; }

        /// <summary>
        /// Appends and never clears, so a second call adds everything again. Facade, service,
        /// legacy and compatibility entries are added as the same objects the container holds.
        /// </summary>
        internal void AddToContainer(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings container)
        {
            Guard.ArgumentIsNotNull(container);

            if (_taskManagerChangeRequests is not null)
            {
                // Select keeps list order, so the n-th request appended here is the one at index n
                // in _taskManagerChangeRequests. That index is what GetTaskManagerChangeRequest
                // and the completion callbacks take as requestId.
                container.TaskManagerSettingsRequests.AddRange(_taskManagerChangeRequests.Select(r => new TaskManagerSettingsRequest
                {
                    Profile = r.Profile,
                    Options = (uint)r.Options
                }));
            }
            if (_pragueAdHocChangeRequests is not null)
            {
                container.TaskManagerSettingsRequestsPragueAdhoc.AddRange(_pragueAdHocChangeRequests.Select(r => new TaskManagerSettingsRequest
                {
                    Profile = r.Profile,
                    Options = (uint)r.Options
                }));
            }
            if (_facadeSettings is not null)
            {
                container.FacadeSettings.AddRange(_facadeSettings);
            }
            if (_serviceSettings is not null)
            {
                container.ServiceSettingsProperty.AddRange(_serviceSettings);
            }
            if (_legacyTaskManagerSettings is not null)
            {
                container.LegacyTaskManagerSettingsProperty.AddRange(_legacyTaskManagerSettings);
            }
            if (_compatibilityLayerSettings is not null)
            {
                container.CompatibilityLayerSettings.AddRange(_compatibilityLayerSettings);
            }
        }

        internal IConfigurationChangeRequest<TaskConfiguration> GetTaskManagerChangeRequest(int requestId) => GetChangeRequest(_taskManagerChangeRequests, requestId);

        internal bool OnTaskManagerChangeRequestCompleted(int requestId, ResultCode result) => OnChangeRequestCompleted(_taskManagerChangeRequests, requestId, result);

        internal IConfigurationChangeRequest<Cfg> GetPragueAdHocChangeRequest(int requestId) => GetChangeRequest(_pragueAdHocChangeRequests, requestId);

        internal bool OnPragueAdHocChangeRequestCompleted(int requestId, ResultCode result) => OnChangeRequestCompleted(_pragueAdHocChangeRequests, requestId, result);

        /// <summary>
        /// Cancellation is checked first, so Cancelled wins. For a cancelled result the Error call
        /// that follows is ignored by the once-only guard. The same holds for the Success attempt
        /// at the end, which still records that the synchronous settings are done.
        /// </summary>
        internal void OnBeginApplySettings(ResultCode result)
        {
            if (result == ResultCode.eOperationCanceled)
            {
                RaiseCompletedEvent(SaveSettingsResult.Cancelled);
            }

            if (result != default)
            {
                RaiseCompletedEvent(SaveSettingsResult.Error);
            }

            _syncSettingsApplied = true;
            RaiseCompletedEventIfPosible();
        }

        /// <summary>
        /// Returns null when no request of this kind was added or when the request already
        /// completed. An out-of-range requestId makes the list indexer throw.
        /// </summary>
        private IConfigurationChangeRequest<T> GetChangeRequest<T>(IList<ChangeRequestWrapper<T>> changeRequests, int requestId)
        {
            if (changeRequests is null)
                return null;

            // Locks on the list object itself, the same lock OnChangeRequestCompleted takes, so a
            // read never interleaves with marking the same request complete.
            lock (changeRequests)
            {
                var wrapper = changeRequests[requestId];
                return !wrapper.IsCompleted
                    ? wrapper.ChangeRequest
                    : null;
            }
        }

        /// <summary>
        /// Returns true only for the first completion of a given requestId. A repeat returns false
        /// but still runs the result handling below.
        /// </summary>
        private bool OnChangeRequestCompleted<TConfiguration>(IList<ChangeRequestWrapper<TConfiguration>> changeRequests, int requestId, ResultCode result)
        {
            Guard.ArgumentIsNotNull(changeRequests);

            bool wasCompleted;
            lock (changeRequests)
            {
                var wrapper = changeRequests[requestId];
                wasCompleted = wrapper.IsCompleted;
                wrapper.IsCompleted = true;
            }

            if (result == ResultCode.eOperationCanceled)
            {
                RaiseCompletedEvent(SaveSettingsResult.Cancelled);
            }

            if (result != default)
            {
                RaiseCompletedEvent(SaveSettingsResult.Error);
            }
            else
            {
                // Success is raised only once nothing is left. Example: two task manager requests
                // and no synchronous settings; the first success finds the second open and raises
                // nothing, and the second success raises Success.
                RaiseCompletedEventIfPosible();
            }

            return !wasCompleted;
        }

        /// <summary>
        /// Lists stay null until their first item, which is why every reader checks for null.
        /// </summary>
        private void AddItem<TItem>(ref IList<TItem> collection, TItem item)
        {
            collection ??= new List<TItem>();
            collection.Add(item);
        }

        private void RaiseCompletedEventIfPosible()
        {
            if (!HasUnappliedSettings)
            {
                RaiseCompletedEvent(SaveSettingsResult.Success);
            }
        }

        private void RaiseCompletedEvent(SaveSettingsResult saveSettingsResult)
        {
            // Exchange stores 1 and returns the old value, so only the first caller sees 0 and
            // notifies the source, whatever the outcome.
            if (Interlocked.Exchange(ref _completedEventRaised, 1) == 0)
            {
                Executers.InUiSync(() => SettingsSource.OnSaveSettingsCompleted(this, saveSettingsResult));
            }
        }

        /// <summary>
        /// IsCompleted is read and written under the lock of the list that holds the wrapper.
        /// </summary>
        private class ChangeRequestWrapper<T>
        {
            public string Profile { get; set; }

            public TaskConfigurationOptions Options { get; set; }

            public IConfigurationChangeRequest<T> ChangeRequest { get; set; }

            public bool IsCompleted { get; set; }
        }

        private readonly IPragueSerializer _pragueSerializer;
        private readonly ComponentTracer _tracer;

        /// <summary>
        /// Set only by OnBeginApplySettings. Until then any non-empty facade, legacy, service or
        /// compatibility list keeps HasUnappliedSettings true.
        /// </summary>
        private bool _syncSettingsApplied;

        /// <summary>
        /// Index in this list is the requestId used by the task manager lookup and completion
        /// methods.
        /// </summary>
        private IList<ChangeRequestWrapper<TaskConfiguration>> _taskManagerChangeRequests;
        /// <summary>
        /// Numbered separately from the task manager list. requestId here indexes this list only.
        /// </summary>
        private IList<ChangeRequestWrapper<Cfg>> _pragueAdHocChangeRequests;
        private IList<EkaStruct> _facadeSettings;
        private IList<ServiceSettings> _serviceSettings;
        private IList<LegacyTaskManagerSettings> _legacyTaskManagerSettings;
        private IList<EkaStruct> _compatibilityLayerSettings;
        // preventing SaveSettingsCompleted from several handlers registered in Eka settings components
        private int _completedEventRaised = 0;
        /// <summary>
        /// Null until StoreTag is first called.
        /// </summary>
        private IDictionary<object, object> _tags;
    }
}
