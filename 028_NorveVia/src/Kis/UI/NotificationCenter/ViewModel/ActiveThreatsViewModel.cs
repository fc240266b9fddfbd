/*
 * Shows the threats of one threat group as a virtualized list of per-threat view models and keeps
 * that list current. The group's threat ids are fetched on a pool thread through TaskThrottler,
 * and the keys are swapped on the UI thread. While activated, notification changes trigger a
 * reload and threat-list changes remove ids or refresh item state. Item commands pass the threat's
 * id, name, path or hash to ThreatsOperations. One cancellation source, cancelled by CloseCommand
 * or Deactivate, stops the throttler from starting any further load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Application;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Cache;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Services.Notifications;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Platform.Services.Notifications;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.Services.NotificationCenter;
using ThreatChange = NorveVia.UI.Platform.Services.Threats.ThreatChange;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class ActiveThreatsViewModel : BaseViewModel, IActivationAware
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Threats");

        /// <summary>
        /// Key under which the region parameters carry the id of the threat group to show.
        /// </summary>
        public const string GroupIdParameterName = "groupId";

        private readonly IThreatGroupProvider _threatGroupProvider;
        private readonly ActiveThreatsProvider _threatsProvider;
        private readonly ThreatsOperations _threatsOperations;
        private readonly List<NotificationCommand> _commands;
        private readonly uint _groupId;
        /// <summary>
        /// Shared by CloseCommand, Deactivate and the throttler. It is never replaced, so once
        /// cancelled no load starts again for this instance, even after a new Activate.
        /// </summary>
        private readonly CancellationTokenSource _cancellation= new CancellationTokenSource();
        private readonly TaskThrottler _taskThrottler;
        /// <summary>
        /// Created on the first discard, with a LimitedTaskScheduler built with a limit of 1. Every
        /// DiscardThreat call goes through this one factory.
        /// </summary>
        private readonly Lazy<TaskFactory> _taskFactory = new Lazy<TaskFactory>(() => new TaskFactory(new LimitedTaskScheduler(1)));
        private readonly NotificationsProvider _notificationsProvider;
        private readonly ISecureDesktopLauncher _secureDesktop;

        public ActiveThreatsViewModel(
            IThreatGroupProvider threatGroupProvider,
            ActiveThreatsProvider threatsProvider,
            ThreatsOperations threatsOperations,
            RegionContextParametersRetriever parameters,
            NotificationsProvider notificationsProvider,
            ISecureDesktopLauncher secureDesktop)
        {
            Guard.ArgumentIsNotNull(threatGroupProvider, "threatGroupProvider");
            Guard.ArgumentIsNotNull(threatsProvider, "threatsProvider");
            Guard.ArgumentIsNotNull(threatsOperations, "threatsOperations");
            Guard.ArgumentIsNotNull(parameters, "parameters");
            Guard.ArgumentIsNotNull(notificationsProvider, "notificationsProvider");
            Guard.ArgumentIsNotNull(secureDesktop, "secureDesktop");

            _threatGroupProvider = threatGroupProvider;
            _threatsProvider = threatsProvider;
            _threatsOperations = threatsOperations;
            _notificationsProvider = notificationsProvider;
            _secureDesktop = secureDesktop;

            CloseCommand = new DelegateCommand(() => _cancellation.Cancel());

            // Items are built lazily from a threat id. The factory returns null when the provider
            // no longer knows the threat. Each built item shares the _commands list.
            ActiveThreats = new VirtualCollection<ulong>(
                key =>
                {
                    var threat = _threatsProvider.ThreatsProvider.GetThreat(key);
                    // _commands is read when an item is built, not when this lambda is created, so
                    // the assignment below is already in place for items created after loading.
                    return threat.HasValue ? new ThreatsNotificationViewModel(threat.Value, _commands) : null;
                },
                new List<ulong>(),
                50);
            // Any change to the keys may flip emptiness, so the flag is re-raised on every
            // collection change.
            ActiveThreats.CollectionChanged += (s, e) => RaisePropertyChanged(nameof(IsActiveThreatCollectionEmpty));

            _commands = new List<NotificationCommand>
            {
                new NotificationCommand(ProcessThreat, ActionId.ProcessThreat),
                new NotificationCommand(DiscardThreat, ActionId.DiscardThreat),
                new NotificationCommand(ExcludeThreat, ActionId.AddThreatToExclusionList),
                new NotificationCommand(OpenThreatFolder, ActionId.OpenThreatFolder),
                new NotificationCommand(OpenSecureList, ActionId.OpenThreatInfo, isWebBrowserAction: true)
            };

            // The result is not checked. Whatever value the call leaves in _groupId is used for
            // every load and group match below.
            parameters.TryExtractParameter(GroupIdParameterName, out _groupId);

            _taskThrottler = new TaskThrottler(_cancellation.Token);
            // The first load is queued here, before Activate subscribes to change events.
            _taskThrottler.Enqueue(() => LoadThreats(_groupId));
        }

        /// <summary>
        /// Subscriptions are made here, not in the constructor, so events reach the view model only
        /// between Activate and Deactivate.
        /// </summary>
        public void Activate()
        {
            Trace.TraceInformation("Subscribe on events during activate");
            _notificationsProvider.OnChangedEvent += OnNotificationsChanged;
            _threatsProvider.ThreatListChanged += OnThreatListChanged;
        }

        public void Deactivate()
        {
            Trace.TraceInformation("Unsubscribe from events during deactivate");
            _notificationsProvider.OnChangedEvent -= OnNotificationsChanged;
            _threatsProvider.ThreatListChanged -= OnThreatListChanged;

            // After this, queued or future loads are not started, but running tasks are not
            // interrupted.
            _cancellation.Cancel();

            Trace.TraceInformation("Deactivated");
        }

        public ICommand CloseCommand { get; private set; }

        public VirtualCollection<ulong> ActiveThreats { get; private set; }

        public bool IsActiveThreatCollectionEmpty
        {
            get
            {
                return ActiveThreats.Count == 0;
            }
        }

        /// <summary>
        /// Looks only at items already built and cached, not at every key. It is re-raised after
        /// each key reset so the view re-reads it.
        /// </summary>
        public bool HasUntreatableThreats
        {
            get
            {
                return ActiveThreats
                    .GetCache()
                    .GetAllValues()
                    .OfType<ThreatsNotificationViewModel>()
                    .Any(t => t.IsUntreatable);
            }
        }

        /// <summary>
        /// Runs on a pool thread through the throttler. Ids are fetched here, but keys are replaced
        /// on the UI thread and HasUntreatableThreats is raised only after that. Exceptions are
        /// passed to ExceptionPolicy and not rethrown.
        /// </summary>
        private void LoadThreats(uint groupId)
        {
            try
            {
                var threatIds = _threatGroupProvider.GetThreatGroup(groupId);
                Trace.TraceInformation($"Loading {threatIds.Count} threats");

                InUiAsync(() =>
                    {
                        ActiveThreats.ResetKeys(threatIds);
                        Trace.TraceInformation("Threats loaded");
                    })
                    .ContinueOnUi(() => RaisePropertyChanged(nameof(HasUntreatableThreats)));
            }
            catch (Exception ex)
            {
                ExceptionPolicy.ProcessExceptionInViewModel(ex, "Failed to load active threats");
            }
        }

        /// <summary>
        /// The event may arrive on any thread, so handling is moved to the UI thread.
        /// </summary>
        private void OnNotificationsChanged(IList<NotificationGroup> groups, AggregatedProtectionStatus aggregatedProtectionStatus)
        {
            InUiAsync(() => OnNotificationsChanged(groups));
        }

        /// <summary>
        /// If the threat notifications still hold data for this group, a reload is queued.
        /// Otherwise the group is gone and only the notification subscription is dropped;
        /// threat-list events still arrive.
        /// </summary>
        private void OnNotificationsChanged(IEnumerable<NotificationGroup> groups)
        {
            Trace.TraceInformation("OnNotificationsChanged: Start processing");

            var threatGroupData = GetGroupNotifications(groups)
                .Select(GetThreatGroupData)
                .FirstOrDefault(threatGroupData => threatGroupData.GroupId == _groupId);

            if (threatGroupData != null)
            {
                _taskThrottler.Enqueue(() => LoadThreats(_groupId));
            }
            else
            {
                Trace.TraceInformation("OnNotificationsChanged: Threat group #{0} disappeared", _groupId);
                _notificationsProvider.OnChangedEvent -= OnNotificationsChanged;
            }
        }

        /// <summary>
        /// Yields the active-threats notifications of the threat group, or an empty sequence when
        /// that group is absent.
        /// </summary>
        private static IEnumerable<Notification> GetGroupNotifications(IEnumerable<NotificationGroup> groups)
        {
            return groups
                .FirstOrDefault(group => group.GroupId == (GroupId)AntimalwareGroups.Threat)
                .Optional()
                .Lift(group => group.Notifications.Where(notification => notification.NotificationId == (NotificationId)AntimalwareNotifications.ActiveThreats))
                .UnwrapOrCreate(Enumerable.Empty<Notification>);
        }

        /// <summary>
        /// Removed ids cause a key reload. Added or Updated changes only copy IsProcessing into
        /// items already in the cache. Ids with no built item are skipped.
        /// </summary>
        private void OnThreatListChanged(object o, DataEventArgs<List<ThreatChange>> threatChanges)
        {
            Trace.TraceInformation("OnThreatListChanged: Start processing");

            var needsReload = false;

            var removingThreatIds = threatChanges.Value
                .Where(t => t.Operation == ThreatChangeOperation.Removed)
                .Select(t => t.ThreatId)
                .ToList();

            var updatingThreatIds = threatChanges.Value
                .Where(t => t.Operation == ThreatChangeOperation.Updated || t.Operation == ThreatChangeOperation.Added)
                .Select(t => t)
                .ToList();

            if (removingThreatIds.Any())
            {
                needsReload = true;
            }

            if (updatingThreatIds.Any())
            {
                var cache = ActiveThreats.GetCache();

                foreach (var t in updatingThreatIds)
                {
                    // vm is declared inside the loop, so each queued UI action casts and updates
                    // its own item.
                    object vm = null;
                    if (cache.TryGet(t.ThreatId, ref vm))
                    {
                        InUiAsync(() =>
                        {
                            Trace.TraceInformation($"OnThreatListChanged: update state of ThreatId = {t.ThreatId}");
                            ((IThreatsNotificationViewModel)vm).IsProcessing = t.IsProcessing;
                        });
                    }
                }
            }

            if (needsReload)
            {
                // Example: keys [10, 11, 12] and removed ids [11, 99] give [10, 12].
                InUiAsync(() =>
                    {
                        // The keys are read here on the UI thread, so ids that a reload applied
                        // after the event stay. Removing an id that is not present changes nothing.
                        var keys = ActiveThreats.GetKeys().ToList();

                        foreach (var threatId in removingThreatIds)
                        {
                            keys.Remove(threatId);
                        }

                        ActiveThreats.ResetKeys(keys);
                    })
                    .ContinueOnUi(() => RaisePropertyChanged(nameof(HasUntreatableThreats)));
            }
        }

        /// <summary>
        /// The result of TryGetDataCopy is not checked. The data is cast straight to
        /// ThreatGroupData.
        /// </summary>
        private static ThreatGroupData GetThreatGroupData(Notification notification)
        {
            notification.TryGetDataCopy(out var data);

            return (ThreatGroupData)data;
        }

        private void ProcessThreat(object threat)
        {
            if (threat is IThreatsNotificationViewModel vm)
                _threatsOperations.ProcessThreat(vm.ThreatId);
        }

        private void DiscardThreat(object threat)
        {
            if (threat is not IThreatsNotificationViewModel vm)
                return;

            // The id is read here, on the calling thread, so the queued task needs only the number
            // and not the view model.
            var threatId = vm.ThreatId;
            _taskFactory.Value.StartNew(() => _threatsOperations.DiscardThreat(threatId));
        }

        private void ExcludeThreat(object threat)
        {
            // Без UAC не работает из токена UI, есть необходимость в secure desktop
            if (_secureDesktop.RequestSecureDesktop(SecureDesktopRequestReason.Path, SecureDesktopRequestMode.RequestAccept, string.Empty) == SecureDesktopRequestResult.Accepted
                && threat is IThreatsNotificationViewModel vm)
            {
                // Runs only when the secure desktop request is accepted and the argument is a
                // threat item.
                _threatsOperations.ExcludeThreat(vm.ThreatId, vm.ThreatName, vm.ThreatPath);
            }
        }

        private void OpenThreatFolder(object threat)
        {
            if (threat is IThreatsNotificationViewModel vm)
                _threatsOperations.OpenThreatFolder(vm.ThreatPath);
        }

        private void OpenSecureList(object threat)
        {
            if(threat is IThreatsNotificationViewModel vm)
                _threatsOperations.OpenThreatSecureList(vm.ThreatName, vm.Hash, "ActiveThreats");
        }

        /// <summary>
        /// Keeps at most one action running and one pending. A newer Enqueue replaces the pending
        /// one. Example: A starts; B and then C are enqueued while A runs; only C runs after A.
        /// </summary>
        internal class TaskThrottler
        {
            private Action _nextTask;
            private bool _isRunning;
            private readonly CancellationToken _cancelToken;
            // Enqueue on the UI thread and the continuation on a pool thread change the slot and
            // the flag only under this lock.
            private readonly object _sync = new object();

            public TaskThrottler(CancellationToken token)
            {
                _cancelToken = token;
            }

            public void Enqueue(Action action)
            {
                lock (_sync)
                {
                    _nextTask = action;

                    if (!_isRunning)
                        StartNextTask();
                }
            }

            /// <summary>
            /// Always called with _sync held, from Enqueue or from the continuation of the previous
            /// task.
            /// </summary>
            private void StartNextTask()
            {
                if (_nextTask != null && !_cancelToken.IsCancellationRequested)
                {
                    _isRunning = true;

                    Task
                        .Factory
                        .StartNew(_nextTask, _cancelToken)
                        .ContinueWith(t => { lock (_sync) StartNextTask(); }, _cancelToken);
                    // Cleared after StartNew, since the started task already holds its own
                    // reference to the delegate.
                    _nextTask = null;
                }
                else
                {
                    _isRunning = false;
                }
            }
        }
    }
}
