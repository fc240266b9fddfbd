/*
 * Exposes a feature-flag check to XAML as a bool: true when the flag is in the fixed static set of
 * enabled flags, with IsInverted flipping the result by XOR.
 */
using System.Collections.Generic;
using System.Windows.Markup;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

public class FeatureFlagExtension : MarkupExtension
{
    private static readonly HashSet<FeatureFlags> _enabledFeatureFlags = new()
    {
        FeatureFlags.PRODUCT_PLATFORM_PRODUCT64
    };

    private readonly FeatureFlags _featureFlag;

    public FeatureFlagExtension(FeatureFlags featureFlag)
    {
        _featureFlag = featureFlag;
    }

    public bool IsInverted { get; set; }

    /// <summary>
    /// Example: a flag outside the set with IsInverted true gives false ^ true, which is true.
    /// </summary>
    public override object ProvideValue(IServiceProvider serviceProvider) => _enabledFeatureFlags.Contains(_featureFlag) ^ IsInverted;
}
