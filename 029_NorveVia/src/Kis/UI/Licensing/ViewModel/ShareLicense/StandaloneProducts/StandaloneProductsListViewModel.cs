/*
 * Keeps an observable, ordered list of standalone product view models that grows and shrinks as
 * tile visibility providers report changes. The constructor creates one visibility provider per
 * entry of a static feature-to-tile map. Activate activates the current products and then
 * subscribes to the providers, and subscribing immediately applies each provider's current
 * visibility, so the first Activate fills the list. Each visibility change is handled on the UI
 * path and adds a product, created and activated through the injected product factory, or
 * deactivates and removes one. A parallel index list keeps Products in map order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProduct;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts
{
    public sealed class StandaloneProductsListViewModel : BaseViewModel, IActivationAware
    {
        private readonly IStandaloneProductFactory _standaloneProductFactory;

        public ObservableCollection<BaseStandaloneProductViewModel> Products { get; } =
            new ObservableCollection<BaseStandaloneProductViewModel>();

        private static readonly ComponentTracer _trace = ComponentTracer.Get("Licensing");
        /// <summary>
        /// Runs parallel to Products: entry i holds the map position of Products[i]. It stays
        /// sorted ascending, which BinarySearch in TryUpdateProductVisibility depends on.
        /// </summary>
        private readonly List<int> _productIndexes = new List<int>();

        /// <summary>
        /// Entry order here sets display order, because TryUpdateProductVisibility uses a feature's
        /// position in this map as its sort key.
        /// </summary>
        private static readonly IDictionary<FeatureId, FeatureCardTileType> _featureCardTileTypeMap =
            new Dictionary<FeatureId, FeatureCardTileType>
            {
                { FeatureId.Zalsalio, FeatureCardTileType.PasswordManager },
                { FeatureId.VpnIntegration, FeatureCardTileType.Vpn },
                { FeatureId.WhoCallsPromo, FeatureCardTileType.WhoCalls }
            };

        public StandaloneProductsListViewModel(IStandaloneProductFactory standaloneProductFactory,
                                               StandaloneProductVisibilityFactory standaloneProductVisibilityFactory)
        {
            Guard.ArgumentIsNotNull(standaloneProductVisibilityFactory, nameof(standaloneProductVisibilityFactory));

            _standaloneProductFactory = Guard.EnsureArgumentIsNotNull(standaloneProductFactory, nameof(standaloneProductFactory));

            // Providers are created once per view model, one for each of the three map entries,
            // and are reused across every later Activate/Deactivate cycle.
            _featureCardTileTypeMap.ForEach(pair =>
                                                                               {
                                                                                   ITileVisibilityProvider visibilityProvider =
                                                                                       standaloneProductVisibilityFactory.Create(pair.Key, pair.Value);
                                                                                   _tileVisibilityProviders.Add(visibilityProvider);
                                                                               });
        }

        /// <summary>
        /// Becomes true once any provider reports its feature visible. AddStandaloneProduct and
        /// RemoveStandaloneProduct raise its change notification.
        /// </summary>
        public bool IsVisible => Products.Any();

        public void Activate()
        {
            // Activate runs before the subscription, so the products already in the list are
            // activated here. Products added during subscription are activated individually in
            // TryUpdateProductVisibility.
            Products.ForEach(product => product.Activate());
            SubscribeOnFeaturesAvailabilityChanges();
        }

        public void Deactivate()
        {
            // Unsubscribing first stops further adds or removes while the remaining products are
            // deactivated. Deactivated products stay in the list until visibility changes remove
            // them.
            UnsubscribeFromFeaturesAvailabilityChanges();
            Products.ForEach(product => product.Deactivate());
        }

        private readonly IList<ITileVisibilityProvider> _tileVisibilityProviders = new List<ITileVisibilityProvider>();

        private void SubscribeOnFeaturesAvailabilityChanges()
        {
            _tileVisibilityProviders.ForEach(provider =>
                                                                                  {
                                                                                      provider.VisibilityChanged += OnTileVisibilityChanged;
                                                                                     // Applies the provider's current state at once
                                                                                     // instead of waiting for its first event. A product
                                                                                     // already listed and still visible is left as is.
                                                                                     TryUpdateProductVisibility(provider.FeatureId, provider.IsVisible());
                                                                                  });
        }

        private void UnsubscribeFromFeaturesAvailabilityChanges()
        {
            _tileVisibilityProviders.ForEach(provider =>
                                                                                  provider.VisibilityChanged -= OnTileVisibilityChanged);
        }

        private void OnTileVisibilityChanged(object sender, EventArgs a)
        {
            ITileVisibilityProvider visibilityProvider = Guard.EnsureIsInstanceOfType<ITileVisibilityProvider>(sender, nameof(sender));
            
            // The event can arrive on another thread, so the work is passed to InUiAsync before
            // the observable collection is touched.
            InUiAsync(() =>
                          {
                              _trace.TraceInformation(
                                  $"Recived the {nameof(ITileVisibilityProvider.VisibilityChanged)} event form the {visibilityProvider.GetType()} provider. Going to update visibility.");
                              TryUpdateProductVisibility(visibilityProvider.FeatureId, visibilityProvider.IsVisible());
                          });
        }

        private void TryUpdateProductVisibility(FeatureId featureId, bool isProductVisible)
        {
            _trace.TraceInformation(
                $"Try to update standalone product visibility. Feature id = {featureId}, Is visible = {isProductVisible}.");
            // For example, VpnIntegration sits at position 1 in the map, so sampleIndex is 1.
            int sampleIndex = _featureCardTileTypeMap.IndexOf(pair => pair.Key.Equals(featureId));

            // With _productIndexes = [0, 2] and sampleIndex 1, BinarySearch returns ~1 (-2),
            // meaning the product is missing and belongs at position 1. With [0, 1, 2] it returns
            // 1, the product's current slot.
            int pos = _productIndexes.BinarySearch(sampleIndex);

            if (!isProductVisible && pos >= 0)
            {
                _trace.TraceInformation(
                    $"The product is not visible and contains in product list in position = {pos}. Need to remove it.");
                RemoveStandaloneProduct(pos);
            }
        
            // Visible and already present, or hidden and absent, fall through both branches with
            // no change.
            if (isProductVisible && pos < 0)
            {
                // Turns the complement from BinarySearch into the insertion point. In the example
                // above, ~(-2) gives 1, so the VPN product lands between Zalsalio and WhoCalls.
                pos = ~pos;
                _trace.TraceInformation(
                    $"The product is visible and not contains in product list. Need to add it on position = {pos}");
                BaseStandaloneProductViewModel newStandaloneProduct = _standaloneProductFactory.Create(featureId);
                // Activated before insertion so its installed state is set by the time it appears
                // in Products.
                newStandaloneProduct.Activate();
                AddStandaloneProduct(newStandaloneProduct, pos, sampleIndex);
            }
        }

        private void AddStandaloneProduct(BaseStandaloneProductViewModel newStandaloneProduct, int currentPosition,
                                          int basePosition)
        {
            Products.Insert(currentPosition, newStandaloneProduct);
            // Both lists get the insert at the same position, which keeps them aligned and
            // _productIndexes sorted.
            _productIndexes.Insert(currentPosition, basePosition);
            RaisePropertyChanged(nameof(IsVisible));
        }

        private void RemoveStandaloneProduct(int currentPosition)
        {
            // The product is deactivated before removal so it drops its service subscriptions.
            Products[currentPosition].Deactivate();
            Products.RemoveAt(currentPosition);
            _productIndexes.RemoveAt(currentPosition);
            RaisePropertyChanged(nameof(IsVisible));
        }
    }
}
