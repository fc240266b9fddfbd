/*
 * Holds an offer's marker flags and its bundle content id, set once.
 */
namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;

public sealed record ProductOfferMarkerParameters(
    bool IsRecommended,
    bool IsNew,
    bool IsPromoted,
    string BundleContentId
);
