/*
 * Combines the two advice-feed factories behind a single INotificationProvider. Each notification
 * is offered first to the customized promo factory, and the recommendation factory is asked only
 * when the first gives no view model. Both factories are passed through
 * Guard.EnsureArgumentIsNotNull before they are stored.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory.AdviceFeed
{
    public sealed class AdvicesViewModelFactory
        : INotificationProvider
    {
        public AdvicesViewModelFactory(
            AdviceFeedRecommendationNotificationsFactory recommendationNotificationsFactory,
            AdviceFeedCustomizedPromoNotificationsFactory customizedPromoNotificationsFactory)
        {
            _recommendationNotificationsFactory
                = Guard.EnsureArgumentIsNotNull(recommendationNotificationsFactory, null, "recommendationNotificationsFactory");
            _customizedPromoNotificationsFactory
                = Guard.EnsureArgumentIsNotNull(customizedPromoNotificationsFactory, null, "customizedPromoNotificationsFactory");
        }

        /// <summary>
        /// Order matters: a promo result is rewrapped with Option.FromReference and returned.
        /// Otherwise the recommendation factory's Option is returned as is, so a notification
        /// neither factory handles gives an empty result.
        /// </summary>
        public Option<NotificationViewModel> TryCreateViewModel(Notification notification)
        {
            return _customizedPromoNotificationsFactory.TryCreateViewModel(notification)
                .Chain(n => Option.FromReference(n), () => _recommendationNotificationsFactory.TryCreateViewModel(notification));
        }

        private readonly AdviceFeedCustomizedPromoNotificationsFactory _customizedPromoNotificationsFactory;
        private readonly AdviceFeedRecommendationNotificationsFactory _recommendationNotificationsFactory;
    }
}
