/*
 * Chooses which TFU feature list to show after an upgrade. The choice depends on product type, the
 * version being upgraded from, and extra availability conditions. First, every versioned rule that
 * matches is collected. If no rule matches, a fixed list for each product type is used. If the
 * product type has no fixed list either, the result is an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel.VersionsAndFeatures;

internal static class VersionedFeaturesChest
{
  /// <summary>
  /// Each entry lists the product types it covers, the two-part versions it applies to when
  /// upgrading from them, a condition requirement, and the features it adds. Several entries can
  /// match one product. Their features are then joined in list order, and duplicates are kept.
  /// </summary>
  private static readonly List<FeaturesForUpdate> _versionedFeatures = new List<FeaturesForUpdate>()
  {
    new() {
      ProductTypes = new []{ ProductType.DaldarioSecurity, ProductType.Iswkk },
      VersionsFrom = OldVersions,
      ExtraConditions = FeatureAvailabilityConditions.None,
      Features = new []{ TfuFeature.MoreSecurityFeatures }
    },
    new() {
      ProductTypes = new []{ ProductType.Dis },
      VersionsFrom = OldVersions,
      ExtraConditions = FeatureAvailabilityConditions.AntiTheftFeature,
      Features = new []{ TfuFeature.AntiTheftPart2 },
    },
    new() {
      ProductTypes = new []{ ProductType.Dis },
      VersionsFrom = OldVersions,
      ExtraConditions = FeatureAvailabilityConditions.None,
      Features = new [] { TfuFeature.OtherEnhancements },
    },
    new() {
      ProductTypes = new []{ ProductType.DisPlus },
      VersionsFrom = OldVersions,
      ExtraConditions = FeatureAvailabilityConditions.AntiTheftFeature,
      Features = new []{ TfuFeature.AntiTheftPart2 },
    },
    new() {
      ProductTypes = new []{ ProductType.DisPlus },
      VersionsFrom = OldVersions,
      ExtraConditions = FeatureAvailabilityConditions.None,
      Features = new [] { TfuFeature.FileStorageZALSALIO, TfuFeature.OtherEnhancements },
    },
    new() {
      ProductTypes = new []{ ProductType.Monitor },
      VersionsFrom = OldVersions,
      ExtraConditions = FeatureAvailabilityConditions.None,
      Features = new [] { TfuFeature.GenericEnhancements },
    },
    new() {
      ProductTypes = new []{ ProductType.Inspector },
      VersionsFrom = OldVersions,
      ExtraConditions = FeatureAvailabilityConditions.None,
      Features = new [] { TfuFeature.GenericEnhancements },
    },
  };

  /// <summary>
  /// Used only when no versioned entry matches. Full has no versioned entry, so it always ends up
  /// here. Product types missing from this table get no features at all.
  /// </summary>
  private static readonly Dictionary<ProductType, TfuFeature[]> _fallbackFeatures = new Dictionary<ProductType, TfuFeature[]>
  {
    { ProductType.DaldarioSecurity, new[] { TfuFeature.NewInterface, TfuFeature.AwardWinning, TfuFeature.AlertsAndManagement} },
    { ProductType.Iswkk, new[] { TfuFeature.NewInterface, TfuFeature.AwardWinning, TfuFeature.AlertsAndManagement} },
    { ProductType.Dis, new[] { TfuFeature.AwardWinning, TfuFeature.PerfTools, TfuFeature.PrivacyProtection, TfuFeature.AlertsAndManagement} },
    { ProductType.DisPlus, new[] { TfuFeature.AwardWinning, TfuFeature.PerfTools, TfuFeature.PrivacyProtection, TfuFeature.AlertsAndManagement} },
    { ProductType.Full, new[] { TfuFeature.AwardWinning, TfuFeature.PerfTools, TfuFeature.PrivacyProtection, TfuFeature.AlertsAndManagement} },
    { ProductType.Monitor, new[] { TfuFeature.NewInterface, TfuFeature.AwardWinning, TfuFeature.AlertsAndManagement} },
    { ProductType.Inspector, new[] { TfuFeature.NewInterface, TfuFeature.AwardWinning, TfuFeature.AlertsAndManagement} },
  };

  [NotNull, ItemNotNull]
  public static TfuFeature[] GetFeaturesForUpdate(ProductType productType, Version oldVersion, FeatureAvailabilityConditions extraConditions)
  {
    var trancatedOldVersion = ExtractTwoComponentVersion(oldVersion);
    // An entry whose condition is None always passes the condition filter. Any other entry needs
    // non-None caller conditions and must pass HasFlags against them.
    var featuresForUpdate = _versionedFeatures
      .Where(vf => vf.ProductTypes.Contains(productType))
      .Where(vf => vf.VersionsFrom.Contains(trancatedOldVersion))
      .Where(vf => vf.ExtraConditions == FeatureAvailabilityConditions.None || extraConditions!=FeatureAvailabilityConditions.None && vf.ExtraConditions.HasFlags(extraConditions));

    if (featuresForUpdate.Any())
    {
      return featuresForUpdate.SelectMany(vf => vf.Features).ToArray();
    }

    // If the type is not found, TryGetValue leaves result null, and the empty array is returned
    // instead.
    _fallbackFeatures.TryGetValue(productType, out var result);
    return (result ?? Array.Empty<TfuFeature>())!;
  }

  private static Version ExtractTwoComponentVersion(Version version) => new(version.Major, version.Minor);

  /// <summary>
  /// This is a property, so each entry in the initializer calls the series generator separately.
  /// Each entry stores the array it got at that time.
  /// </summary>
  private static Version[] OldVersions => Constants.BBProductVersion.GenerateNextVersionsSeries(Constants.PreviousBBVersion.Minor);
}
