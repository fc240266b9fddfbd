/*
 * Exposes the promo-hiding flags and a product-specific "more info" link for the Ipm services. The
 * two flags are read from and written to the user persistence storage, and the link comes from the
 * product environment. Every flag write raises Changed. Changed is also raised whenever the
 * settings manager's product settings report a change, through a handler subscribed in the
 * constructor. The link is picked by the product type fixed at construction.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services.Ipm
{
    public sealed class IpmSettings : IIpmSettings
    {
        [NotNull]
        private readonly UserPersistenceStorage _persistenceStorage;
        [NotNull]
        private readonly ProductEnvironment _productEnvironment;
        private readonly IpmProductType _productType;

        /// <summary>
        /// Starting with an empty delegate lets OnChanged invoke the event without a null check,
        /// even when nobody has subscribed.
        /// </summary>
        public event EventHandler Changed = NorveVia.UI.Framework.Services.EmptyDelegate.For<EventHandler>();

        public IpmSettings( [NotNull]UserPersistenceStorage persistenceStorage, [NotNull] ProductEnvironment productEnvironment, [NotNull] ISettingsManager settingsManager, IpmProductType productType )
        {
            Guard.ArgumentIsNotNull( productEnvironment, "productEnvironment" );
            Guard.ArgumentIsNotNull( settingsManager, "settingsManager" );
            Guard.ArgumentIsNotNull( persistenceStorage, "persistenceStorage" );

            _persistenceStorage = persistenceStorage;
            _productEnvironment = productEnvironment;
            _productType = productType;
            // Every product-settings change is forwarded as this object's Changed, with the
            // original sender and arguments dropped. The subscription also keeps this instance
            // referenced by the product settings.
            settingsManager.ProductSettings.Changed += ( o, e ) => OnChanged();
        }

        public bool HidePromo
        {
            get => _persistenceStorage.HidePromo;
            // The value is stored before Changed is raised, so handlers reading HidePromo already
            // see the new value. Changed fires even when the value is the same.
            set
            {
                _persistenceStorage.HidePromo = value;
                OnChanged();
            }
        }

        public bool ShouldHidePromoAfterDisplay
        {
            get => _persistenceStorage.ShouldHidePromoAfterDisplay;
            set
            {
                _persistenceStorage.ShouldHidePromoAfterDisplay = value;
                OnChanged();
            }
        }

        public string MoreInfoLink
        {
            get
            {
                // Each of the seven listed product types maps to its own environment link. Any
                // other value throws UnexpectedValueException on every read, not when the object
                // is constructed.
                switch (_productType)
                {
                    case IpmProductType.DaldarioSmallOfficeSecurityForPersonalComputer:
                        return _productEnvironment.MoreInfoZennonixPcLink;
                    case IpmProductType.DaldarioSmallOfficeSecurityForFileServer:
                        return _productEnvironment.MoreInfoZennonixFsLink;
                    case IpmProductType.DaldarioFreeAntiVirus:
                        return _productEnvironment.MoreInfoKfaLink;
                    case IpmProductType.DaldarioAntiVirus:
                        return _productEnvironment.MoreInfoKavLink;
                    case IpmProductType.DaldarioInternetSecurity:
                        return _productEnvironment.MoreInfoKisLink;
                    case IpmProductType.DaldarioPure:
                        return _productEnvironment.MoreInfoPureLink;
                    case IpmProductType.DaldarioSecurity:
                        return _productEnvironment.MoreInfoSaasLink;
                    default:
                        throw new NorveVia.UI.Framework.Exceptions.UnexpectedValueException( _productType );
                }
            }
        }

        private void OnChanged()
        {
            // Handlers run synchronously on the thread that changed the setting, with this object
            // as the sender.
            Changed( this, EventArgs.Empty );
        }
    }
}
