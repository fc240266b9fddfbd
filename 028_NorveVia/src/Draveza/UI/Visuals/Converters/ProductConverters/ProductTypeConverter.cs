/*
 * A binding converter that reports whether the bound ProductType equals the one given as the
 * converter parameter. A null value or parameter yields false. Otherwise both are unboxed
 * directly, so each must be a boxed ProductType.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Visuals.Converters.ProductConverters
{
    [ValueConversion(typeof(ProductType), typeof(bool))]
    public sealed class ProductTypeConverter : ValueConverterMarkupExtension<ProductTypeConverter>
    {
        #region IValueConverterMarkupExtension

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
                return false;
            var productType = (ProductType) value;
            var compareWith = (ProductType)parameter;
            return productType == compareWith;
        }

        #endregion
    }
}
