/*
 * Gathers the notification factories into two collections for the Notification Center: a fixed set
 * of nine required factories, each null-checked, and a list of custom factories. The backup
 * factory arrives through OptionalService and joins the custom list only when that service is
 * available. It is placed ahead of the postponed-balloons factory, which is added in either case.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.FactoryProvider
{
    public sealed class NotificationFactoryProvider : INotificationFactoryProvider
    {
        public NotificationFactoryProvider(
            ProtectionNotificationViewModelFactory protection,
            BasesNotificationsFactory bases,
            ThreatsNotificationFactory threats,
            LicenseNotificationFactory license,
            NewsNotificationFactory news,
            RecommendationNotificationsFactory recommendations,
            HiddenNotificationViewModelFactory hidden,
            GeneralNotificationFactory generalNotification,
            CustomizedPromoNotificationsFactory customPromoNotifications,
            PostponedBalloonsNotificationFactory postponed,
            OptionalService<Factory.BackupFactory> optionalBackupService)
        {
            // Array order follows this initializer, not the parameter order: the general factory
            // comes before the hidden one.
            Factories = new NotificationViewModelFactory[] 
            {
                Guard.EnsureArgumentIsNotNull(protection, nameof(protection)),
                Guard.EnsureArgumentIsNotNull(bases, nameof(bases)),
                Guard.EnsureArgumentIsNotNull(threats, nameof(threats)),
                Guard.EnsureArgumentIsNotNull(license, nameof(license)),
                Guard.EnsureArgumentIsNotNull(news, nameof(news)),
                Guard.EnsureArgumentIsNotNull(recommendations, nameof(recommendations)),
                Guard.EnsureArgumentIsNotNull(generalNotification, nameof(generalNotification)),
                Guard.EnsureArgumentIsNotNull(hidden, nameof(hidden)),
                Guard.EnsureArgumentIsNotNull(customPromoNotifications, nameof(customPromoNotifications)),
            };
          
            // With the backup service present the list holds backup then postponed; without it,
            // only postponed.
            List<CustomNotificationViewModelFactory> customFactories = new List<CustomNotificationViewModelFactory>();
            if (optionalBackupService.IsAvailable)
            {
                customFactories.Add(optionalBackupService.ServiceInstance);
            }
            customFactories.Add(postponed);

            OptionalCustomFactories = customFactories;
        }
        
        /// <summary>
        /// Both collections are built once in the constructor and not reassigned afterwards.
        /// </summary>
        public IEnumerable<NotificationViewModelFactory> Factories { get; }
        public IEnumerable<CustomNotificationViewModelFactory> OptionalCustomFactories { get; }
    }
}
