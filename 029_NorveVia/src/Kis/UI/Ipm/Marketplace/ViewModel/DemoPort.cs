/*
 * Enums for an offer's kind and its optional marker; None means no marker.
 */
namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;

public enum ProductOfferType
{
    Single,
    Bundle
}

public enum ProductOfferMarkerType
{
    None,
    Recommended,
    Bundle,
    New,
}
