/*
 * Filters a bound collection by dropping every element whose exact runtime type appears in the
 * list of Type objects given as the converter parameter. Derived types are not excluded.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace NorveVia.Kis.UI.MainWindow.Converters
{
    public sealed class ExceptByTypeConverter : ValueConverterMarkupExtension<ExceptByTypeConverter>
    {
        public override object Convert(object value,
           [DisallowNull] Type targetType,
           [DisallowNull] object parameter,
           [DisallowNull] CultureInfo culture)
        {
            // The parameter is checked and turned into a set before the null check on value, so a
            // bad parameter is caught even when the source is null.
            var exceptSet = parameter
                .EnsureArgumentIsInstanceOfType<IEnumerable>()
                .Cast<Type>()
                .ToHashSet();

            if (value == null)
            {
                return null;
            }

            var values = value
                .EnsureArgumentIsInstanceOfType<IEnumerable>()
                .Cast<object>();

            // The filter is lazy and runs when the binding target enumerates it. Example: items
            // [A, B, A] with parameter [typeof(A)] yield [B].
            return values.Where(obj => !exceptSet.Contains(obj.GetType()));
        }
    }
}
