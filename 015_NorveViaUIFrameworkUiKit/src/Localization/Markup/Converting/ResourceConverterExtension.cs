using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    /// <summary>
    /// A value converter, usable as a markup extension, that turns a value into a resource: a
    /// localized string when <see cref="Convert(object)"/> gives a localization markup extension,
    /// the resource itself otherwise.
    /// </summary>
    public abstract class ResourceConverterExtension : MarkupExtension, IValueConverter, IResourceProvider
    {
        public override object ProvideValue(IServiceProvider serviceProvider) => this;

        public object GetResource(object key) => Convert(key);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            ResourceValue.Provide(Convert(value));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();

        protected abstract object Convert(object key);
    }
}
