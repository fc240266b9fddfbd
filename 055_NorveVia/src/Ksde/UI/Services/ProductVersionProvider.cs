using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// Product version and hotfix for the about and unavailable pages, read from the product's
    /// info provider. The provider gives the full version with any hotfix joined after a colon
    /// ("1.0.0.141:71"); the plain version is the part before it.
    /// </summary>
    public sealed class ProductVersionProvider
    {
        private const char HotfixSeparator = ':';
        private readonly Lazy<IProductInfoProvider> _productInfoProvider;

        public ProductVersionProvider(Lazy<IProductInfoProvider> productInfoProvider)
        {
            _productInfoProvider = productInfoProvider.EnsureArgumentIsNotNull(nameof(productInfoProvider));
        }

        /// <summary>
        /// The version without the hotfix part.
        /// </summary>
        public string GetProductVersion()
        {
            var fullVersion = GetHotfixProductVersion();
            var separatorIndex = fullVersion.IndexOf(HotfixSeparator);
            return separatorIndex < 0 ? fullVersion : fullVersion.Substring(0, separatorIndex);
        }

        /// <summary>
        /// The full version, with the hotfix part when one is applied; empty when the provider
        /// gives none.
        /// </summary>
        public string GetHotfixProductVersion() => _productInfoProvider.Value.GetProductVersion() ?? string.Empty;

        /// <summary>
        /// The applied hotfix; empty when the provider reports none or fails.
        /// </summary>
        public string GetProductHotfix()
        {
            var hotfix = string.Empty;
            return _productInfoProvider.Value.GetProductHotfix(ref hotfix) ? hotfix ?? string.Empty : string.Empty;
        }
    }
}
