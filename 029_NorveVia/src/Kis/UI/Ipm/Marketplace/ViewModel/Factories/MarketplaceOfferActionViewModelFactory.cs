/*
 * Wraps an injected delegate that builds offer action view models. Callers supply only the
 * per-offer arguments to Create, which passes all five to the delegate in order.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Ipm;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel.Factories
{
    public sealed class MarketplaceOfferActionViewModelFactory
    {
        private readonly Func<MarketplaceProductOffer, string, Guid, ProductOfferMarkerParameters, ProductOfferLicenseParameters, MarketplaceOfferActionViewModel> _factory;

        public MarketplaceOfferActionViewModelFactory(Func<MarketplaceProductOffer, string, Guid, ProductOfferMarkerParameters, ProductOfferLicenseParameters, MarketplaceOfferActionViewModel> factory)
        {
            // The delegate is stored as the guard returns it, after the guard has checked it for
            // null under the parameter's name.
            _factory = Guard.EnsureArgumentIsNotNull(factory, null, nameof(factory));
        }

        public MarketplaceOfferActionViewModel Create(MarketplaceProductOffer productOffer, string isNew, Guid trackingId, ProductOfferMarkerParameters specialMarkerParameters, ProductOfferLicenseParameters licenseParameters)
        {
            // Arguments are not checked or changed here, so isNew stays a string, and a null offer
            // or parameter object reaches the delegate as given.
            return _factory(productOffer, isNew, trackingId, specialMarkerParameters, licenseParameters);
        }
    }
}
