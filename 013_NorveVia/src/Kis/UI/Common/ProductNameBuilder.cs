/*
 * Fills a brand and a brandless tier name into a localized template from the "common" resource
 * scope, and reads the bare brand from the same scope. BuildName picks the template by layout
 * setting and passes both names as named parameters. GetBrandFromLocilizer supplies the fallback
 * name that ProductNameProvider returns when the native naming calls fail.
 */
using JetBrains.Annotations;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Core.Localization.Resources;
using EokaProductNaming = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;

namespace NorveVia.Kis.UI.Common
{
    public class ProductNameBuilder
    {
        private const string ProductBrandLocalizationKey = "ProductBrand";
        private const string FullProductNameLocalizationKey = "FullProductName";
        private const string FullProductNewLineNameLocalizationKey = "FullProductNewLineName";
        private const string ProductBrandNameParam = "ProductBrandName";
        private const string TierNameParam = "TierName";

        /// <summary>
        /// Shared scope for all three resource keys, so the brand lookup and both name templates
        /// must live under it.
        /// </summary>
        private const string ProductNameScope = "common";

        /// <param name="brandlessName">name without the "Daldario" brand</param>
        public static string BuildName(BuildNameSettings settings, string brandName, string brandlessName)
        {
            // Both branches pass the same parameter pair and differ only in the resource key, so
            // the layout is decided by the localized template; an enum value outside the two
            // layouts throws.
            switch (settings)
            {
                case BuildNameSettings.OneLine:
                    return LocalizedResourcesProvider.GetResourceStringWithParam(
                        FullProductNameLocalizationKey,
                        ProductNameScope,
                        (ProductBrandNameParam, brandName),
                        (TierNameParam, brandlessName));

                case BuildNameSettings.WithNewLine:
                    return LocalizedResourcesProvider.GetResourceStringWithParam(
                        FullProductNewLineNameLocalizationKey,
                        ProductNameScope,
                        (ProductBrandNameParam, brandName),
                        (TierNameParam, brandlessName));

                default:
                    throw new UnexpectedValueException(settings);
            }
        }

        /// <summary>
        /// Returns product brand name from localizer
        /// In normal case it should be the same that result of EokaProductNaming.IProductNameInfoProvider.GetProductBrandName()
        /// </summary>
        public static string GetBrandFromLocilizer()
        {
            return LocalizedResourcesProvider.GetResourceString(ProductBrandLocalizationKey, ProductNameScope);
        }
    }
}
