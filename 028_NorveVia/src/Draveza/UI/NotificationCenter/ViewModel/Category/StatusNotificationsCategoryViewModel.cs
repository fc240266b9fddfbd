/*
 * The status page accepts every group except UpdateAppRecommendations, ActionRequired and
 * OptionalAction, and treats every accepted group as processed. It therefore excludes the groups
 * the recommendations page shows, plus the update-app group. It also appends notifications from
 * the optional custom factories. It subscribes to their NotificationChanged only between
 * OnActivate and OnDeactivate, and rebuilds the whole custom set on each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Category
{
    public sealed class StatusNotificationsCategoryViewModel : BaseNotificationsCategoryViewModel
    {
        /// <summary>
        /// The name the notification center's view model provider knows this page by.
        /// </summary>
        public const string CategoryPageName = nameof(StatusNotificationsCategoryViewModel);

        private readonly List<CustomNotificationViewModelFactory> _customNotificationFactories;

        public StatusNotificationsCategoryViewModel(NotificationsProvider provider, NotificationsSorter notificationsSorter,
            INotificationFactoryProvider blNotificationFactories, OptionalService<IIpmAdviceShownStatisticsSenderController> ipmAdviceShownStatisticsSender,
            ProductType productType) : base(provider, notificationsSorter, blNotificationFactories, ipmAdviceShownStatisticsSender, productType)
        {
            // Taken once, so the same factory objects get the handler in OnActivate and lose it in
            // OnDeactivate.
            _customNotificationFactories = blNotificationFactories.OptionalCustomFactories.ToList();
        }

        public override bool IsInCategory(NotificationGroup group)
        {
            // no recommendation notifications
            return !((group.GroupId == GroupId.UpdateAppRecommendations) ||
                (group.GroupId == GroupId.ActionRequired) ||
                (group.GroupId == GroupId.OptionalAction));
        }

        protected override bool IsUnderProcessing(NotificationGroup group)
        {
            return true;
        }

        protected override void OnActivate()
        {
            _customNotificationFactories.ForEach(f => f.NotificationChanged += UpdateCustomNotifications);
        }

        protected override void OnDeactivate()
        {
            _customNotificationFactories.ForEach(f => f.NotificationChanged -= UpdateCustomNotifications);
        }

        protected override IList<NotificationViewModel> GetCustomNotifications()
        {
            var result = new List<NotificationViewModel>();
            // Notifications are concatenated in factory order; a factory with nothing to show adds
            // nothing, and with no factories the list is empty rather than null.
            result.AddRange(_customNotificationFactories.SelectMany(factory => factory.CreateNotifications()));
            return result;
        }

        private void UpdateCustomNotifications(object source, EventArgs args)
        {
            Tracer.TraceInformation("Status. Custom notifications have been changed");
            // Every factory is queried again, not only the one that raised the event, so the set
            // passed on is complete.
            AddCustomNotifications(GetCustomNotifications());
        }
    }
}
