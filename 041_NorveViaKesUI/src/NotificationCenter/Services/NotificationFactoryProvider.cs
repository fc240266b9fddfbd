/*
 * Supplies the notification center with its factories: the threats factory is the only one
 * registered, and no custom factories are offered.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.NotificationCenter.Services
{
    internal class NotificationFactoryProvider : INotificationFactoryProvider
    {
        public NotificationFactoryProvider(ThreatsNotificationFactory threats)
        {
            Guard.ArgumentIsNotNull(threats, nameof(threats));

            Factories = new Collection<NotificationViewModelFactory>
            {
                threats,
            };
            // An empty sequence rather than null, so callers can enumerate OptionalCustomFactories
            // without a null check.
            OptionalCustomFactories = Enumerable.Empty<CustomNotificationViewModelFactory>();
        }
        
        /// <summary>
        /// The setters are private and only the constructor assigns them, so both sequences stay
        /// fixed after construction.
        /// </summary>
        public IEnumerable<NotificationViewModelFactory> Factories { get; private set; }
        public IEnumerable<CustomNotificationViewModelFactory> OptionalCustomFactories { get; private set; }
    }
}
