/*
 * Advice-feed variant of the recommendation factory. It passes the container and action provider
 * straight to the base and changes only the reported command source.
 */
using System;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.NotificationCenter.Service;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory.AdviceFeed
{
    public sealed class AdviceFeedRecommendationNotificationsFactory
        : RecommendationNotificationsFactory
    {
        public AdviceFeedRecommendationNotificationsFactory(
            IUnityContainer container,
            Lazy<NotificationActionProvider> notificationActionProvider)
            : base(container, notificationActionProvider)
        {
        }

        /// <summary>
        /// Always reports AdviceFeed; null is never returned here, though the type permits it.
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
