using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.Converters.ContextMenu
{
    /// <summary>
    /// Convert enumerable collection of items with <see cref="ISeparatorVisualized"/> into 
    /// collection of menu items with <see cref="Separator"/> separator.
    /// </summary>
    public sealed partial class MenuItemsSeparatorAwareConverter : ValueConverterMarkupExtension<MenuItemsSeparatorAwareConverter>
    {
        /// <inheritdoc />
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a collection yields UnsetValue.
            if (!(value is IEnumerable collection))
                return DependencyProperty.UnsetValue;

            // Items marked with ISeparatorVisualized are swapped for a new Separator, and all
            // other items pass through unchanged. The sequence is lazy, so it is evaluated on each
            // enumeration.
            return collection.Cast<object>().Select(item => item is ISeparatorVisualized ? new Separator() : item);
        }
    }
}
