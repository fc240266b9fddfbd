using NorveVia.UI.Framework.UiKit.Converters;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Converters.StringConverters;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

/// <summary>
/// Represents a converter which masks the email and then converts it to the left-to-right text direction.
/// </summary>
public sealed class MaskEmailLtrConverter : ValueConverterMarkupExtension<MaskEmailLtrConverter>
{
    /// <summary>
    /// Built once per instance from a new MaskEmailConverter and a StringToLTRConverter. The class
    /// summary says the email is masked first and then made left-to-right, so any change to this
    /// pair or its order must keep that result.
    /// </summary>
    private readonly CompositeConverter _converter;

    /// <summary>
    /// Initializes a new instance of the <see cref="MaskEmailLtrConverter"/> class.
    /// </summary>
    public MaskEmailLtrConverter() =>
        _converter = new CompositeConverter(new StringToLTRConverter(), new MaskEmailConverter());

    /// <summary>
    /// Converts a value.
    /// </summary>
    /// <param name="value">The value produced by the binding source.</param>
    /// <param name="targetType">The type of the binding target property.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
    public override object? Convert(object? value, Type? targetType, object? parameter, System.Globalization.CultureInfo culture) =>
        _converter.Convert(value, targetType, parameter, culture);
}
