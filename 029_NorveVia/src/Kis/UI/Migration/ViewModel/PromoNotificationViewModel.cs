/*
 * Shows one promo feature chosen from a list, and says whether the selected entry is locked or
 * enabled by looking it up in a map from feature to availability. The constructor copies the
 * features into an observable collection and selects the given feature through FeatureIndex. The
 * FeatureIndex setter works out both flags again and raises change notifications for every
 * property.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Migration.ViewModel
{
    public sealed class PromoNotificationViewModel : BaseViewModel
    {
        private readonly IDictionary<PromoFeature, FeatureAvailability> _featureAvailability;

        private int _featureIndex;

        public PromoNotificationViewModel(ViewNavigator viewNavigator, PromoFeature feature,
            IDictionary<PromoFeature, FeatureAvailability> featureAvailability, IEnumerable<PromoFeature> promoFeatures)
        {
            viewNavigator.ArgumentIsNotNull();

            _featureAvailability = featureAvailability;
            Feature = feature;
            AllFeatures = new ObservableCollection<PromoFeature>(promoFeatures);
            // If the feature is not in promoFeatures, IndexOf returns -1 and the setter's
            // collection indexer throws before any state is set.
            FeatureIndex = AllFeatures.IndexOf(Feature);
        }

        public int FeatureIndex
        {
            get
            {
                return _featureIndex;
            }
            set
            {
                // A value that is neither Unavailable nor Available leaves both flags false. A
                // feature missing from the map makes the dictionary indexer throw. Feature keeps
                // its constructor value, since only the index moves.
                IsLocked = _featureAvailability[AllFeatures[value]] == FeatureAvailability.Unavailable;
                IsEnabled = _featureAvailability[AllFeatures[value]] == FeatureAvailability.Available;
                _featureIndex = value;
                RaiseAllPropertiesChanged();
            }
        }

        public PromoFeature Feature { get; private set; }

        public bool IsLocked { get; private set; }

        public bool IsEnabled { get; private set; }

        public ObservableCollection<PromoFeature> AllFeatures { get; private set; }
    }
}
