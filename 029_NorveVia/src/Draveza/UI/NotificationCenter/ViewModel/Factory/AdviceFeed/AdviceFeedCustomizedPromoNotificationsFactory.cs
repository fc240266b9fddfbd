/*
 * Advice-feed variant of the customized promo factory. It passes its dependencies unchanged to the
 * base constructor and changes only the reported command source.
 */
using System;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.NotificationCenter.Service;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory.AdviceFeed
{
    public sealed class AdviceFeedCustomizedPromoNotificationsFactory
        : CustomizedPromoNotificationsFactory
    {
        public AdviceFeedCustomizedPromoNotificationsFactory(
            Lazy<NotificationActionProvider> notificationActionProvider,
            NotificationsValidator notificationsValidator)
            : base(notificationActionProvider, notificationsValidator)
        {
        }

        /// <summary>
        /// Always reports AdviceFeed, so this factory never yields null even though the property
        /// type allows it.
        /// </summary>
        protected override NotificationCommandSource? NotificationSource
        {
            get
            {
                return NotificationCommandSource.AdviceFeed;
            }
        }
    }
}
