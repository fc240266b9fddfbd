/*
 * Turns the base class's feature-flag result, IsInverted included, into Visible for true and
 * Collapsed for false, so a hidden feature takes no layout space.
 */
using System.Windows;
using System.Windows.Markup;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

public sealed class FeatureFlagVisibilityExtension : FeatureFlagExtension
{
    public FeatureFlagVisibilityExtension(FeatureFlags featureFlag) : base(featureFlag)
    {
    }

    public override object ProvideValue(IServiceProvider serviceProvider) => 
        (bool)base.ProvideValue(serviceProvider) 
            ?  Visibility.Visible 
            : Visibility.Collapsed;
}
