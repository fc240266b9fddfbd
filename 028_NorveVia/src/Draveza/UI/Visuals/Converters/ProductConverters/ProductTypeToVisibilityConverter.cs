/*
 * Maps a ProductType match to a Visibility. The comparison is delegated to an inner
 * ProductTypeConverter, and the result picks the True or False property, which default to Visible
 * and Collapsed and can be set from XAML. A null value or parameter therefore gives the False
 * visibility.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Visuals.Converters.ProductConverters
{
    [ValueConversion(typeof(ProductType), typeof(Visibility))]
    public sealed class ProductTypeToVisibilityConverter : ValueConverterMarkupExtension<ProductTypeToVisibilityConverter>
    {
        public Visibility True { get; set; } = Visibility.Visible;

        public Visibility False { get; set; } = Visibility.Collapsed;

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The inner converter always returns a boxed bool, and the guard asserts that before
            // it is used as a condition.
            var result = Guard.EnsureIsInstanceOfType<bool>(_productTypeConverter.Convert(value, typeof(bool), parameter, culture));
            return result ? True : False;
        }

        private readonly ProductTypeConverter _productTypeConverter = new ProductTypeConverter();
    }
}
