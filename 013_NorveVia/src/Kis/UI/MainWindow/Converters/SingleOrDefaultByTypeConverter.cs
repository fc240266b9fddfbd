/*
 * Picks the one element of a bound collection whose runtime type equals the Type given as
 * converter parameter. It returns null when the collection is null or holds no such element.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace NorveVia.Kis.UI.MainWindow.Converters
{
    public sealed class SingleOrDefaultByTypeConverter : ValueConverterMarkupExtension<SingleOrDefaultByTypeConverter>
    {
        public override object Convert(object value,
            [DisallowNull] Type targetType,
            [DisallowNull] object parameter,
            [DisallowNull] CultureInfo culture)
        {
            var expectedType = parameter.EnsureArgumentIsInstanceOfType<Type>();

            if (value == null)
            {
                return null;
            }

            // Type equality matches exact types only, so subclasses are skipped; SingleOrDefault
            // throws InvalidOperationException if two elements have that type.
            return value
                .EnsureArgumentIsInstanceOfType<IEnumerable>()
                .Cast<object>()
                .SingleOrDefault(x => x.GetType().Equals(expectedType));
        }
    }
}
