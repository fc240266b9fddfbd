using System;
using System.Windows;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Fonts
{
    /// <summary>
    /// Font style extension of a palette assembly: yields the text style stored under the key of the style <see cref="Id"/>.
    /// </summary>
    [MarkupExtensionReturnType(typeof(Style))]
    public abstract class UIKitFontStyleExtension<TStyle> : MarkupExtension
        where TStyle : struct, Enum
    {
        public TStyle Id { get; set; }

        /// <summary>
        /// The resource key of a text style.
        /// </summary>
        protected abstract string Map(TStyle style);

        public override object ProvideValue(IServiceProvider serviceProvider) => new StaticResourceExtension(Map(Id)).ProvideValue(serviceProvider);
    }
}
