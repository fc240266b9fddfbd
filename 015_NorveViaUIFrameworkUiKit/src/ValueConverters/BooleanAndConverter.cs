using System;
using System.Globalization;
using System.Linq;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.ValueConverters
{
    /// <summary>
    /// True when every value is true; a value that is not a bool (unset, null) counts as false.
    /// </summary>
    public sealed class BooleanAndConverter : MultiValueConverterMarkupExtension<BooleanAndConverter>
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
            values != null && values.All(v => v is true);
    }
}
