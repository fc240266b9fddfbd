/*
 * Immutable record bundling an offer with its tracking id, license and marker parameters, compared
 * by value.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ipm;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
    public sealed record ProductOfferDetailsParameters(MarketplaceProductOffer ProductOffer, Guid TrackingId, ProductOfferLicenseParameters LicenseParameters, ProductOfferMarkerParameters SpecialMarkerParameters);
}
