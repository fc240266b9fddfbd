/*
 * Keeps a dashboard tile showing at most three recommendation notifications from the provider,
 * plus a count of the ones left out. Activate subscribes to provider change events and builds the
 * list at once; later events are posted to the UI thread before UpdateAdvices runs. UpdateAdvices
 * sorts and filters the recommendations group, and only when the visible set differs does
 * UpdateCollection diff it into ImportantAdvices, keeping _visibleNotifications index-aligned with
 * it. IPM advice statistics go out only after the window-shown event sets _isWindowShown, which
 * Deactivate clears.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory.AdviceFeed;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.NotificationCenter.Service.Interfaces;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    [UiEventStatistics(Send = Send.OnEachActivation)]
    public sealed partial class AdviceFeedTileViewModel : BaseViewModel, IActivationAware, IUiEventModifierForShown
    {
        /// <summary>
        /// UpdateCollection compares this against an incoming notification once the index passes
        /// the end of _visibleNotifications; when the two are not equal, the incoming item is
        /// appended.
        /// </summary>
        private static readonly Notification _dummyNotification = new Notification { NotificationId = NotificationId.DAEMON_INTERNAL_ERROR };

        /// <summary>
        /// Caps both ImportantAdvices and _visibleNotifications; UpdateCollection drops the last
        /// entry whenever an insertion pushes the count above this.
        /// </summary>
        public const int MaxNotificationsToShow = 3;

        /// <summary>
        /// Position i here holds the view model for _visibleNotifications[i]; UpdateCollection
        /// relies on that alignment to find view models by index.
        /// </summary>
        public ObservableCollection<NotificationViewModel> ImportantAdvices { get; } = new ObservableCollection<NotificationViewModel>();

        private int _countOfNotVisibleAdvices;

        /// <summary>
        /// Null before the first diff and again after the recommendations group disappears;
        /// IsNotificationsChanged treats null as an empty list.
        /// </summary>
        private List<Notification>? _visibleNotifications;

        private readonly NotificationsProvider _provider;
        private readonly NotificationsSorter _sorter;
        private readonly IUnifiedInfo _unifiedInfo;
        private readonly AdvicesViewModelFactory _advicesViewModelFactory;
        private readonly NotificationCenterConfirmationRequester _confirmationRequester;
        private readonly NorveVia.UI.Core.Option<IIpmAdviceShownStatisticsSenderController> _ipmAdviceStatisticsSender;

        /// <summary>
        /// Set by the window-shown event and cleared by Deactivate; SendIpmAdviceShownStatistics
        /// does nothing while it is false.
        /// </summary>
        private bool _isWindowShown = false;

        public AdviceFeedTileViewModel(
            Lazy<ViewNavigator> viewNavigator,
            AdvicesViewModelFactory advicesViewModelFactory,
            NotificationCenterConfirmationRequester confirmationRequester,
            NotificationsProvider provider,
            NotificationsSorter notificationsSorter,
            IUnifiedInfo unifiedInfo,
            OptionalService<IIpmAdviceShownStatisticsSenderController> ipmAdviceStatisticsSender
        )
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            _advicesViewModelFactory = Guard.EnsureArgumentIsNotNull(advicesViewModelFactory, nameof(advicesViewModelFactory));
            _confirmationRequester = Guard.EnsureArgumentIsNotNull(confirmationRequester, nameof(confirmationRequester));
            _provider = Guard.EnsureArgumentIsNotNull(provider, nameof(provider));
            _sorter = Guard.EnsureArgumentIsNotNull(notificationsSorter, nameof(notificationsSorter));
            _unifiedInfo = Guard.EnsureArgumentIsNotNull(unifiedInfo, nameof(unifiedInfo));
            _ipmAdviceStatisticsSender = Guard.EnsureArgumentIsNotNull(ipmAdviceStatisticsSender, nameof(ipmAdviceStatisticsSender)).ToOption();

            // The method group conversion reads viewNavigator.Value here, so the lazy navigator is
            // created when this view model is constructed.
            ShowAllAdviceCommand = new DelegateCommand(viewNavigator.Value.ShowTipsAndRecommendations);
        }

        public void Activate()
        {
            Tracer.TraceMethodCall();

            // Subscribing before the first update means a change raised after the snapshot below
            // still reaches the tile.
            _provider.OnChangedEvent += OnNotificationsChanged;
            UpdateAdvices(_provider.Groups.ToArray());
        }

        public void Deactivate()
        {
            Tracer.TraceMethodCall();

            _provider.OnChangedEvent -= OnNotificationsChanged;
            // Resetting the flag stops statistics from being sent by updates until the next
            // window-shown event.
            _isWindowShown = false;
        }

        public ICommand ShowAllAdviceCommand { get; }

        public int CountOfNotVisibleAdvices
        {
            get { return _countOfNotVisibleAdvices; }
            private set
            {
                // The callback runs when the value changes and re-raises HasAdvices, which depends
                // on this count.
                SetProperty(ref _countOfNotVisibleAdvices, value, () => RaisePropertyChanged(nameof(HasAdvices)));
            }
        }

        /// <summary>
        /// Is at least one advice visible.
        /// </summary>
        public bool HasVisibleAdvices => ImportantAdvices.Any();

        /// <summary>
        /// At least one not-visible advice exists or one advice is visible.
        /// </summary>
        public bool HasAdvices => HasVisibleAdvices || CountOfNotVisibleAdvices > 0;

        /// <summary>
        /// The provider may raise this off the UI thread, and UpdateAdvices asserts the UI thread,
        /// so the update is posted with InUiAsync; the status argument is ignored.
        /// </summary>
        private void OnNotificationsChanged(IList<NotificationGroup> groups, AggregatedProtectionStatus _)
        {
            Tracer.TraceMethodCall();

            InUiAsync(() =>
            {
                Tracer.TraceInformation("Update advices from event");
                UpdateAdvices(groups);
            });
        }

        private void UpdateAdvices(IList<NotificationGroup> groups)
        {
            Guard.ArgumentIsNotNull(groups, nameof(groups));
            Guard.AssertIsUiThread();

            // SingleOrDefault throws if the provider ever supplies more than one recommendations
            // group.
            var recommendationGroup = groups.SingleOrDefault(g => g.GroupId == GroupId.Recommendations);

            // With no recommendations group, all visible state is reset and both Has* properties
            // are raised, since clearing the collection alone does not notify them.
            if (recommendationGroup is null)
            {
                Tracer.TraceInformation("UpdateAdvices. No notification groups that can contain advices");

                ImportantAdvices.Clear();
                _visibleNotifications = null;
                CountOfNotVisibleAdvices = 0;

                RaisePropertyChanged(nameof(HasAdvices));
                RaisePropertyChanged(nameof(HasVisibleAdvices));

                return;
            }

            Tracer.TraceInformation($"{nameof(UpdateAdvices)}. Recommendations: {recommendationGroup.Notifications.Dump()}");
            // The sorter pairs each notification with a view model built by the factory's
            // TryCreateViewModel.
            var sortedAdvices = _sorter.GetSortedNotifications(recommendationGroup, _advicesViewModelFactory.TryCreateViewModel);

            // A customized promo is shown only when its settings are
            // NotificationCenterAndMainPage; a customizable notification with data uses its data's
            // setting; any other falls back to IsNeedToShowOnDashboard. Only the first three that
            // pass are kept.
            var visibleAdvices = sortedAdvices
                .Where(item => item.Item2 switch
                {
                    CustomizedPromoNotificationViewModel customizedPromo => customizedPromo.DisplaySettings is CustomizeDisplaySettings.NotificationCenterAndMainPage,
                    CustomizableNotificationViewModel { CustomizedNotificationData.HasValue: true } customizable => customizable.CustomizedNotificationData.Value.DisplaySettings == CustomizeDisplaySettings.NotificationCenterAndMainPage,
                    _ => item.Item1.NotificationId.IsNeedToShowOnDashboard()
                })
                .Take(MaxNotificationsToShow)
                .ToArray();

            // Set before the change check, so the count stays current even when the visible items
            // stay the same. For example, 5 sorted advices with 3 visible gives 2.
            CountOfNotVisibleAdvices = sortedAdvices.Count() - visibleAdvices.Count();

            // Returning here skips the collection diff, the statistics and the property
            // notifications.
            if (!IsNotificationsChanged(visibleAdvices.Select(x => x.Item1)))
            {
                Tracer.TraceInformation("No visible advices changed");
                return;
            }

            int updatedItemsCount = UpdateCollection(ImportantAdvices, visibleAdvices);

            // Reports the whole visible list after the diff, not just the changed items; nothing
            // is sent unless the window has been shown.
            SendIpmAdviceShownStatistics(_visibleNotifications);

            RaisePropertyChanged(nameof(HasAdvices));
            RaisePropertyChanged(nameof(HasVisibleAdvices));

            Tracer.TraceInformation($"{nameof(UpdateAdvices)}: {updatedItemsCount} item {(updatedItemsCount > 1 ? "s were" : "was")} updated. {Dump(visibleAdvices)}");
        }

        /// <summary>
        /// Writes the count, then each notification id and whether TryGetCustomizedData found data
        /// for it.
        /// </summary>
        internal static string Dump(ICollection<(Notification, NotificationViewModel)> advices) => $"{nameof(advices.Count)}={advices.Count} " + string.Join(", ", advices.Select(x => $"[{nameof(x.Item1.NotificationId)}={x.Item1.NotificationId}, CustomizedByIpm = {NotificationExtension.TryGetCustomizedData(x.Item1).HasValue}]"));

        /// <summary>
        /// Counts that differ mean a change; otherwise pairs are compared by position with Equals.
        /// Old [A,B] against new [A,C] yields null then C, so the result is true.
        /// </summary>
        private bool IsNotificationsChanged(IEnumerable<Notification> updatedNotifications)
        {
            var oldNotifications = _visibleNotifications ?? new List<Notification>();
            if (oldNotifications.Count() != updatedNotifications.Count()) return true;

            var updatedVsOldNotificationsPairComparison = updatedNotifications
                .Zip(oldNotifications, (newNotification, oldNotification)
                    => newNotification.Equals(oldNotification) ? null : newNotification);
            return updatedVsOldNotificationsPairComparison.Any(notification => notification != null);
        }
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
        {
            // The flag is set first so that the send below is not skipped; the controller's sent
            // collection is cleared before the current list is reported again.
            _isWindowShown = true;
            _ipmAdviceStatisticsSender.Do(controller => controller.ClearSentStatisticsCollection());
            SendIpmAdviceShownStatistics(_visibleNotifications);
            // AdviceCount is the number of view models shown now, not including
            // CountOfNotVisibleAdvices.
            builder.SetData(new MainWindowAdvicesShownData()
            {
                AdviceCount = ImportantAdvices.Count,
                ContentID = _unifiedInfo.ProtectionInfo.ContentId
            });
        }

        private void SendIpmAdviceShownStatistics(IEnumerable<Notification>? visibileAdvices)
        {
            // Runs only when the optional controller exists and the window has been shown.
            _ipmAdviceStatisticsSender
                .If(a => _isWindowShown)
                .Do(controller =>
                {
                    var notifications = visibileAdvices ?? Array.Empty<Notification>();

                    // Counts sends the controller reports as successful; when a notification has
                    // no customized data the lifted result is null and the counter passes through
                    // unchanged.
                    var numberOfSentStatistics = notifications
                        .Select(advice => advice.TryGetCustomizedData())
                        .Aggregate(0,
                            (counter, customizationData) => customizationData.LiftToNullable(data =>
                            {
                                if (controller.SendIpmAdviceShownStatistics(NotificationCommandSource.Dashboard, data.ContentId))
                                {
                                    counter++;
                                }
                                return counter;
                            }
                            ).GetValueOrDefault(counter));

                    Tracer.TraceInformation($"IpmAdvice statistics send counter: {numberOfSentStatistics}");
                });
        }

        /// <summary>
        /// Synchronize notifications between ObservableCollection and List.
        /// </summary>
        /// <param name="targetCollection">Collection of NotificationViewModel used to visualization in UI.</param>
        /// <param name="sourceCollection">Sorted collection of notifications with their ViewModels. New data from NotificationsProvider.</param>
        private int UpdateCollection(ObservableCollection<NotificationViewModel> targetCollection, IEnumerable<(Notification, NotificationViewModel)> sourceCollection)
        {
            // Created lazily here because the no-group branch in UpdateAdvices sets it back to
            // null.
            _visibleNotifications ??= new List<Notification>(MaxNotificationsToShow);

            // The comparer treats any two protection score notifications as equal, so a changed
            // score is not deleted here but replaced in place below. ToArray materializes the
            // pairs before removal, because the lookup relies on reference positions in the list
            // as it is now.
            var deletedItems = _visibleNotifications
                .Except(sourceCollection.Select(item => item.Item1), new SpecialNotificationsComparer())
                .Select(notification =>
                {
                    var notificationViewModel = targetCollection[_visibleNotifications.FindIndex(n => ReferenceEquals(n, notification))];
                    return (notification, notificationViewModel);
                })
                .ToArray();

            // Removes each deleted notification and its view model together, keeping both lists
            // aligned and counting each pair.
            var updatedItemsCount = deletedItems.Aggregate(0, (count, item) =>
            {
                _visibleNotifications.Remove(item.notification);
                targetCollection.Remove(item.notificationViewModel);
                return count + 1;
            });

            var index = 0;
            // Walks the new items by position. Old [A,B,C] with new [A,D,B]: C is deleted, leaving
            // [A,B]; index 0 matches; at index 1 D is inserted before B; index 2 then matches B,
            // so 2 updates are returned.
            return sourceCollection.Aggregate(updatedItemsCount, (count, item) =>
            {
                // Past the end of the current list, the comparison is made against
                // _dummyNotification.
                var oldItem = index < _visibleNotifications.Count
                    ? _visibleNotifications[index]
                    : _dummyNotification;

                if (!oldItem.Equals(item.Item1))
                {
                    if (index < targetCollection.Count)
                    {
                        // When both the old and the new item are protection score notifications,
                        // the new one takes the old one's slot instead of being inserted.
                        if (oldItem.NotificationId.IsProtectionScoreNotification() && item.Item1.NotificationId.IsProtectionScoreNotification())
                        {
                            // protection score notification is updated but its position in list should not be changed
                            _visibleNotifications[index] = item.Item1;
                            targetCollection[index] = item.Item2;
                        }
                        else
                        {
                            _visibleNotifications.Insert(index, item.Item1);
                            targetCollection.Insert(index, item.Item2);
                            // An insertion can push the list over the cap, so the last entry is
                            // removed from both lists.
                            if (targetCollection.Count > MaxNotificationsToShow)
                            {
                                _visibleNotifications.RemoveAt(_visibleNotifications.Count - 1);
                                targetCollection.RemoveAt(targetCollection.Count - 1);
                            }
                        }
                    }
                    else
                    {
                        // The index is past the shown items, so the new pair is appended at the
                        // end of both lists.
                        _visibleNotifications.Add(item.Item1);
                        targetCollection.Add(item.Item2);
                    }

                    count++;
                }
                // The index advances for every source item, matched or not, so it follows the
                // position in the new list.
                index++;
                return count;
            });
        }

        private sealed partial class SpecialNotificationsComparer : IEqualityComparer<Notification>
        {
            /// <summary>
            /// Used only for the deletion check in UpdateCollection: any two protection score
            /// notifications count as equal, and the rest fall back to Notification.Equals.
            /// </summary>
            public bool Equals(Notification? x, Notification? y)
            {
                if (ReferenceEquals(x, y))
                    return true;

                if (x is null || y is null)
                    return false;

                if (IsProtectionScore(x) && IsProtectionScore(y))
                    return true;

                return x.Equals(y);
            }

            /// <summary>
            /// Protection score notifications share one hash so that they agree with Equals; others
            /// combine id, severity and the number of allowed actions.
            /// </summary>
            public int GetHashCode(Notification notification)
            {
                if (notification is null)
                    return 0;

                return IsProtectionScore(notification)
                    ? NotificationId.ProtectionScoreAvailable.GetHashCode()
                    : notification.NotificationId.GetHashCode() ^ notification.Severity.GetHashCode() ^ notification.AllowedActions.Count.GetHashCode();
            }
        }
    }
}
