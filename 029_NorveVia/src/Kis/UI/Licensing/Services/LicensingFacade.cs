/*
 * Exposes the current licensing picture to the UI and keeps it current: in the constructor and on
 * every license state change from the active-state provider, it rebuilds a product snapshot and a
 * primary-license object, and after each change-driven rebuild it raises PrimaryLicenseChanged.
 * Callers read Product and PrimaryLicense, which are replaced as whole objects rather than
 * modified in place.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using System;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicensingFacade
    {
        private readonly ProductType _productType;
        private readonly ProductEnvironment _productEnvironment;
        private readonly LicensingDescriptionProvider _licensingDescriptionProvider;
        private readonly ActiveLicenseStateProvider _activeLicenseStateProvider;

        /// <summary>
        /// Raised only after a change-driven refresh, not for the first refresh in the constructor;
        /// it is invoked with no null check, so it relies on this starting value.
        /// </summary>
        public event EventHandler PrimaryLicenseChanged = EmptyDelegate.For<EventHandler>();

        public LicensingFacade(
            ProductType productType,
            ProductEnvironment productEnvironment,
            LicensingDescriptionProvider licensingDescriptionProvider,
            ActiveLicenseStateProvider activeLicenseStateProvider)
        {
            Guard.ArgumentIsNotNull(productEnvironment, null, nameof(productEnvironment));
            Guard.ArgumentIsNotNull(licensingDescriptionProvider, null, nameof(licensingDescriptionProvider));
            Guard.ArgumentIsNotNull(activeLicenseStateProvider, null, nameof(activeLicenseStateProvider));

            _productType = productType;
            _productEnvironment = productEnvironment;
            _licensingDescriptionProvider = licensingDescriptionProvider;
            _activeLicenseStateProvider = activeLicenseStateProvider;

            _activeLicenseStateProvider.LicenseStateChanged += OnLicenseStateChanged;

            RefreshLicenseState();
        }

        public LicenseStateInfo PrimaryLicense { get; private set; }

        public ProductLicensingInfo Product { get; private set; }

        private void OnLicenseStateChanged(object sender, EventArgs eventArgs)
        {
            // The rebuild comes before the event so that handlers read the new Product and
            // PrimaryLicense, not the previous ones.
            RefreshLicenseState();
            PrimaryLicenseChanged(this, EventArgs.Empty);
        }

        private void RefreshLicenseState()
        {
            // Product copies the provider's State as it is at this moment, while PrimaryLicense is
            // given the provider itself.
            Product = new ProductLicensingInfo(_productEnvironment, _productType, _activeLicenseStateProvider.State);
            PrimaryLicense = new LicenseStateInfo(_licensingDescriptionProvider, _activeLicenseStateProvider,
                _productType);
        }
    }
}
