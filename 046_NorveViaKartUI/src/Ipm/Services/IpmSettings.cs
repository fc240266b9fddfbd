/*
 * Adapts user persistence storage to IIpmSettings. The two promo flags read and write straight
 * through to storage. Changed fires after each setter and also whenever the storage raises its own
 * Changed event.
 */
using System;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Kart.UI.Ipm.Services
{
    public sealed class IpmSettings : IIpmSettings
    {
        private readonly UserPersistenceStorage _persistenceStorage;
        /// <summary>
        /// Starts with an empty delegate so OnChanged can invoke it without a null check.
        /// </summary>
        public event EventHandler Changed = EmptyDelegate.ForEventHandler();

        public IpmSettings(UserPersistenceStorage persistenceStorage, ProductEnvironment productEnvironment)
        {
            Guard.ArgumentIsNotNull(productEnvironment);
            Guard.ArgumentIsNotNull(persistenceStorage);

            _persistenceStorage = persistenceStorage;
            // Forwarding storage changes means changes made to the storage elsewhere also reach
            // this class's subscribers.
            _persistenceStorage.Changed += (_, _) => OnChanged();
        }

        public bool HidePromo
        {
            get { return _persistenceStorage.HidePromo; }
            set
            {
                _persistenceStorage.HidePromo = value;
                OnChanged();
            }
        }

        public bool ShouldHidePromoAfterDisplay
        {
            get
            {
                return _persistenceStorage.ShouldHidePromoAfterDisplay;
            }
            set
            {
                _persistenceStorage.ShouldHidePromoAfterDisplay = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Always returns an empty string; the link is not read from storage.
        /// </summary>
        public string MoreInfoLink { get => string.Empty; }

        private void OnChanged()
        {
            Changed(this, EventArgs.Empty);
        }
    }
}
