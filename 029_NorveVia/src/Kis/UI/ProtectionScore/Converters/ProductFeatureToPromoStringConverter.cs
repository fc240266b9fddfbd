/*
 * Turns a ProductFeature binding value into a promo string, or leaves the target unset when no
 * promo applies. Convert resolves the feature's id, asks the promo mode selector which promo mode
 * fits, maps that mode to a status-bar feature mode, and fetches the feature's localized available
 * tiers. It then hands both values to the tags-to-promo-string converter. Every helper is held in
 * a static Lazy, so service lookups and converter creation happen on the first conversion and are
 * shared by all instances.
 */
using System;
using System.Globalization;
using System.Windows;
using NorveVia.Kis.UI.Common.Converters;
using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Visuals.Converters;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.ProtectionScore.Converters;

public sealed class ProductFeatureToPromoStringConverter : ValueConverterMarkupExtension<ProductFeatureToPromoStringConverter>
{
  public override object Convert(
    object? value,
    Type targetType,
    object? parameter,
    CultureInfo culture)
  {
    // Values that are not a ProductFeature, or whose id cannot be resolved, skip the lookups and
    // end in UnsetValue.
    if (value is ProductFeature productFeature &&
        productFeature.TryGetFeatureId(out var featureId))
    {
      IProductFeature applicationFeature = _productFeaturesProvider.Value.GetFeatureById(featureId);
      FeaturePromoMode promoMode = _promoModeSelector.Value.GetFeaturePromoMode(featureId, productFeature);

      // NotRequired means no promo is shown, so this case also ends in UnsetValue.
      if (promoMode != FeaturePromoMode.NotRequired)
      {
        var statusBarFeatureMode = _promoModeToStatusBarFeatureModeConverter.Value
          .Convert(promoMode, targetType, parameter, culture);

        var availableTiers = _featureAvailableTiersProvider.Value.GetLocalizedAvailableTiers(applicationFeature);

        // The tags converter receives the status-bar mode first and the tiers second.
        return _tagsToPromoStringConverter.Value
          .Convert([statusBarFeatureMode, availableTiers], targetType, parameter, culture);
      }
    }

    // Returning UnsetValue makes WPF treat the binding as having no value, so a fallback value
    // applies instead.
    return DependencyProperty.UnsetValue;
  }

  private static readonly
    Lazy<TagsToPromoStringConverter> _tagsToPromoStringConverter = new(
      () => new TagsToPromoStringConverter());

  private static readonly
    Lazy<PromoModeToStatusBarFeatureModeConverter> _promoModeToStatusBarFeatureModeConverter = new(
      () => new PromoModeToStatusBarFeatureModeConverter());

  /// <summary>
  /// The ServiceLocator call runs only when Value is first read, and its result is then reused for
  /// the life of the process.
  /// </summary>
  private static readonly
    Lazy<IProductFeaturesProvider> _productFeaturesProvider = new(ServiceLocator.GetService<IProductFeaturesProvider>);

  private static readonly
    Lazy<FeaturePromoModeSelector> _promoModeSelector = new(ServiceLocator.GetService<FeaturePromoModeSelector>);

  private static readonly
    Lazy<IFeatureAvailableTiersProvider> _featureAvailableTiersProvider = new(ServiceLocator.GetService<IFeatureAvailableTiersProvider>);
}
