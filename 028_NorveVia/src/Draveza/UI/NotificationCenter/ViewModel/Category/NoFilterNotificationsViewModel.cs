/*
 * A notifications page that accepts every group, treats every group as processed, and also merges
 * in notifications produced by the optional custom factories. The factory list is taken once at
 * construction. While the page is active it listens to each factory's NotificationChanged, and on
 * any change it rebuilds the full custom set from all factories and passes it to
 * AddCustomNotifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Platform.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Category
{
    /// <summary>
    /// Category without filtering.
    /// </summary>
    public sealed class NoFilterNotificationsViewModel : BaseNotificationsCategoryViewModel
    {
        private readonly List<CustomNotificationViewModelFactory> _customNotificationFactories;

        /// <inheritdoc />
        public NoFilterNotificationsViewModel([NotNull] NotificationsProvider provider, [NotNull] NotificationsSorter notificationsSorter,
            INotificationFactoryProvider blNotificationFactories, OptionalService<IIpmAdviceShownStatisticsSenderController> ipmAdviceShownStatistics,
            ProductType productType) : base(provider, notificationsSorter, blNotificationFactories, ipmAdviceShownStatistics, productType)
        {
            // ToList fixes the set of factories when the page is built; OnActivate and
            // OnDeactivate must walk this same list so that every handler added is later removed.
            _customNotificationFactories = blNotificationFactories.OptionalCustomFactories.ToList();
        }

        public override bool IsInCategory(NotificationGroup group)
        {
            return true;
        }

        protected override bool IsUnderProcessing(NotificationGroup group)
        {
            return true;
        }

        protected override void OnActivate()
        {
            // Each activation adds one handler per factory, so activating twice without a
            // deactivation in between would make every change rebuild the custom set twice.
            _customNotificationFactories.ForEach(f => f.NotificationChanged += UpdateCustomNotifications);
        }

        protected override void OnDeactivate()
        {
            _customNotificationFactories.ForEach(f => f.NotificationChanged -= UpdateCustomNotifications);
        }

        protected override IList<NotificationViewModel> GetCustomNotifications()
        {
            var result = new List<NotificationViewModel>();
            result.AddRange(_customNotificationFactories.SelectMany(factory => factory.CreateNotifications()));
            return result;
        }

        private void UpdateCustomNotifications(object source, EventArgs args)
        {
            Tracer.TraceInformation("NoFilter. Custom notifications have been changed");
            AddCustomNotifications(GetCustomNotifications());
        }
    }
}
