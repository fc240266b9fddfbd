/*
 * The recommendations page shows ActionRequired and OptionalAction groups, but keeps
 * OptionalAction items hidden behind a single HiddenNotification entry until the user reveals
 * them. VisibleNotifications counts valid notifications and is recounted from the provider at
 * construction, on activation and on each provider change while active. It is replaced with the
 * base NotificationsCount whenever the base reports an update. Revealing is one-way:
 * _shouldHideIgnoredNotifications starts true and is only ever set to false.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Measures;
using NorveVia.Platform.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Category
{
    public sealed class RecommendationNotificationsCategoryViewModel : BaseNotificationsCategoryViewModel
    {
        /// <summary>
        /// The name the notification center's view model provider knows this page by.
        /// </summary>
        public const string CategoryPageName = nameof(RecommendationNotificationsCategoryViewModel);

        /// <summary>
        /// Navigation parameter holding the (int) group to open the page at.
        /// </summary>
        public const string StartGroupIdParameterName = "StartGroupId";

        private int _visibleNotifications;

        private readonly NotificationsValidator _notificationsValidator;
        private bool _shouldHideIgnoredNotifications = true;
        private readonly NotificationsProvider _notificationsProvider;

        public RecommendationNotificationsCategoryViewModel(NotificationsValidator notificationsValidator, NotificationsProvider provider,
            NotificationsSorter notificationsSorter, INotificationFactoryProvider blNotificationFactories,
            OptionalService<IIpmAdviceShownStatisticsSenderController> ipmAdviceShownStatisticsSender,
            ProductType productType) : base(provider, notificationsSorter, blNotificationFactories, ipmAdviceShownStatisticsSender, productType)
        {
            _notificationsValidator = notificationsValidator.EnsureArgumentIsNotNull(null, nameof(notificationsValidator));
            _notificationsProvider = provider.EnsureArgumentIsNotNull(null, nameof(provider));

            // Gives the counter a value before the page is first activated; OnActivate recounts
            // because provider changes raised while the page is inactive are not heard.
            UpdateQuantity(provider.Groups.ToList());
        }

        public int VisibleNotifications
        {
            get { return _visibleNotifications; }
            private set { SetProperty(ref _visibleNotifications, value); }
        }

        public HiddenNotificationViewModel HiddenNotification { get; private set; }

        public override bool IsInCategory(NotificationGroup group)
        {
            return (group.GroupId == GroupId.ActionRequired) || (group.GroupId == GroupId.OptionalAction);
        }

        /// <summary>
        /// Non-OptionalAction groups always pass. Take an OptionalAction group with 3
        /// notifications, 2 of them valid, and hiding on: HiddenNotification is built with a count
        /// of 2 and false is returned. Its callback turns hiding off and calls
        /// UpdatedNotifications, after which the same group yields a null HiddenNotification and
        /// true. With hiding on but no valid items, HiddenNotification is null and false is still
        /// returned.
        /// </summary>
        protected override bool IsUnderProcessing(NotificationGroup group)
        {
            if (group.GroupId != GroupId.OptionalAction)
                return true;

            var ignoredNotificationsCount = group.Notifications.Where(n => _notificationsValidator.IsNotificationValid(n)).Count();
            HiddenNotification = _shouldHideIgnoredNotifications && ignoredNotificationsCount > 0 ?
                new HiddenNotificationViewModel(ignoredNotificationsCount, () =>
                {
                    _shouldHideIgnoredNotifications = false;
                    UpdatedNotifications();
                }) :
                null;
            RaisePropertyChanged(nameof(HiddenNotification));
            return _shouldHideIgnoredNotifications == false;
        }

        protected override void OnActivate()
        {
            _notificationsProvider.OnChangedEvent += OnNotificationsChanged;
            UpdateQuantity(_notificationsProvider.Groups.ToList());
        }

        protected override void OnDeactivate()
        {
            _notificationsProvider.OnChangedEvent -= OnNotificationsChanged;
        }

        protected override void OnNotificationsUpdated()
        {
            VisibleNotifications = NotificationsCount;
        }

        protected override IList<NotificationViewModel> GetCustomNotifications()
        {
            return null;
        }

        private void OnNotificationsChanged(IList<NotificationGroup> groups, AggregatedProtectionStatus status)
        {
            UpdateQuantity(groups);
        }

        /// <summary>
        /// ActionRequired groups always count, OptionalAction groups count only once hiding is off,
        /// and only valid notifications are counted. For example, 4 valid ActionRequired plus 2
        /// valid OptionalAction gives 4 while hidden and 6 after revealing. The sum is computed on
        /// the calling thread, and only the assignment goes through InUiAsync.
        /// </summary>
        private void UpdateQuantity(IList<NotificationGroup> groups)
        {
            var filteredGroups = groups.Where(g => g.GroupId == GroupId.ActionRequired
                || (!_shouldHideIgnoredNotifications && (g.GroupId == GroupId.OptionalAction))).ToList();
            var visibleNotifications = filteredGroups
                .Sum(group => group.Notifications
                    .Count(n => _notificationsValidator.IsNotificationValid(n)));
            InUiAsync(() => VisibleNotifications = visibleNotifications);
        }
    }
}
