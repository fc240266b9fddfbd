/*
 * Pairs a promo feature with its availability; both values are set only in the constructor and are
 * read-only to callers.
 */
namespace NorveVia.Kis.UI.Migration.ViewModel
{
    public sealed class PromoFeatureAvailabilty
    {
        public PromoFeatureAvailabilty(PromoFeature feature, FeatureAvailability availability)
        {
            Feature = feature;
            Availability = availability;
        }

        public PromoFeature Feature { get; private set; }
        public FeatureAvailability Availability { get; private set; }
    }
}
