using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Provides promo features.
    /// </summary>
    public sealed partial class PromoFeaturesProvider
    {
        /// <summary>
        /// The product features provider.
        /// </summary>
        private readonly IProductFeaturesProvider _productFeaturesProvider;

        /// <summary>
        /// Initializes new instance of PromoFeaturesProvider.
        /// </summary>
        /// <param name="productFeaturesProvider">The <see cref="IProductFeaturesProvider"/> instance.</param>
        public PromoFeaturesProvider(IProductFeaturesProvider productFeaturesProvider)
        {
            productFeaturesProvider.ArgumentIsNotNull(null, nameof(productFeaturesProvider));

            _productFeaturesProvider = productFeaturesProvider;
        }

        /// <summary>
        /// Gets the list of features.
        /// </summary>
        public IEnumerable<IProductFeature> GetFeaturesSequence(ProductType productType)
        {
            // Select is lazy, so each enumeration repeats the lookups against the provider. The
            // result keeps the order of the ids, repeats duplicates, and passes through whatever
            // GetFeatureById returns without filtering.
            return GetFeaturesIdSequence(productType)
                .Select(id => _productFeaturesProvider.GetFeatureById(id));
        }
    }
}
