/*
 * Turns a HighlightedPremiumFeature binding value into one of two settable objects, picking True
 * when it matches the feature given as the converter parameter.
 */
using System;
using System.Globalization;
using NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Ksde.UI.Visuals.Controls.TutorialBullets;

public sealed class HighlightedPremiumFeatureConverter : ValueConverterMarkupExtension<HighlightedPremiumFeatureConverter>
{
    public object True { get; set; }

    public object False { get; set; }

    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        Guard.Argument(value is HighlightedPremiumFeature);
        Guard.Argument(parameter is HighlightedPremiumFeature);

        var feature1 = (HighlightedPremiumFeature)value;
        var feature2 = (HighlightedPremiumFeature)parameter;

        // Only an exact value and parameter match picks True; any other feature yields False,
        // which is null if never set.
        return feature1 == feature2 ? True : False;
    }
}
