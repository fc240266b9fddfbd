using NorveVia.UI.Core.MaskedInputConverters;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

/// <summary>
/// Represents a converter which masks the data according to the specified converter.
/// </summary>
public abstract class MaskDataConverter : ValueConverterMarkupExtension<MaskDataConverter>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MaskDataConverter"/> class.
    /// </summary>
    /// <param name="converter">The <see cref="FeatureInputConverter"/> to use.</param>
    public MaskDataConverter(FeatureInputConverter converter)
    {
        // The converter is fixed per instance and a null one is rejected here. Convert therefore
        // never needs its own null check.
        _converter = converter.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// Converts a value.
    /// </summary>
    /// <param name="value">The value produced by the binding source.</param>
    /// <param name="targetType">The type of the binding target property.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
    public override object? Convert(object? value, Type? targetType, object? parameter, System.Globalization.CultureInfo culture) =>
        _converter.Mask(value as string);

    /// <summary>
    /// One instance is shared by every binding that uses this extension. Convert passes any
    /// non-string value to Mask as null.
    /// </summary>
    private readonly FeatureInputConverter _converter;
}
