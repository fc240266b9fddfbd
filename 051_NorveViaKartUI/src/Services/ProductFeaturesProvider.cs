/*
 * Extends the base feature provider so that each Kart feature is also wrapped by a
 * feature-flag-controlled feature built by the injected factory. The wrappers are kept in a local
 * map, which GetFeatureById checks before it falls back to the base lookup.
 * CreateBlControlledFeature still hands the unwrapped feature back to the base class, so only
 * lookups by id see the wrapper.
 */
using System;
using System.Collections.Generic;

using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kart.UI.Services.Features;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kart.UI.Services
{
    internal sealed class ProductFeaturesProvider : BaseProductFeaturesProvider
    {
        private readonly Dictionary<FeatureId, IProductFeature> _features;
        private readonly Func<FeatureId, IProductFeature, FeatureFlagControlledFeature> _featureFactory;

        public ProductFeaturesProvider(
            IUnityContainer container,
            Func<FeatureId, IProductFeature, FeatureFlagControlledFeature> featureFactory) : base(container)
        {
            _featureFactory = featureFactory.EnsureArgumentIsNotNull(nameof(featureFactory));
            // Created before Init() so that CreateBlControlledFeature, which adds to this map,
            // always has a map to write into.
            _features = new Dictionary<FeatureId, IProductFeature>();
            Init();
        }

        public override IProductFeature GetFeatureById(FeatureId featureId)
        {
            if (_features.TryGetValue(featureId, out var feature))
            {
                return feature;
            }

            return base.GetFeatureById(featureId);
        }

        protected override IProductFeature? CreateBlControlledFeature(
            IComponentStatusProvider componentStatusProvider,
            ProductType productType,
            FeatureId featureId)
        {
            var blFeature = base.CreateBlControlledFeature(componentStatusProvider, productType, featureId);
            if (featureId.IsKartFeature())
            {
                // Dictionary.Add throws if the same Kart feature id is created a second time.
                _features.Add(featureId, _featureFactory(featureId, blFeature!));
            }

            return blFeature;
        }
    }
}
