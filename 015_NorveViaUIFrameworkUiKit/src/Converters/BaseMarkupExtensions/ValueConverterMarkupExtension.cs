using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions
{
    /// <summary>
    /// Value converter that XAML can use as a markup extension: the extension yields the converter itself.
    /// </summary>
    /// <typeparam name="T">The converter type.</typeparam>
    public abstract class ValueConverterMarkupExtension<T> : MarkupExtension, IValueConverter
        where T : class
    {
        public override object ProvideValue(IServiceProvider serviceProvider) => this;

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException($"{GetType().Name} converts one way only.");
    }
}
