using System;
using System.Globalization;
using System.Windows.Data;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.BooleanConverters
{
    /// <summary>
    /// Turns a bool over, both ways; anything that is not a bool converts to nothing.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(bool))]
    public sealed class BooleanToInvertedValueConverter : ValueConverterMarkupExtension<BooleanToInvertedValueConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool b ? !b : Binding.DoNothing;

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            Convert(value, targetType, parameter, culture);
    }
}
