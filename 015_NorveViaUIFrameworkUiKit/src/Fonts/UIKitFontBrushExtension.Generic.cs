using System;
using System.Windows.Markup;

namespace NorveVia.UI.Framework.UiKit.Fonts
{
    /// <summary>
    /// Font brush extension of a palette assembly: yields the font brush settings of the brush <see cref="Id"/>.
    /// </summary>
    [MarkupExtensionReturnType(typeof(UIKitFontBrushSettings))]
    public abstract class UIKitFontBrushExtension<TBrush> : MarkupExtension
        where TBrush : struct, Enum
    {
        public TBrush Id { get; set; }

        /// <summary>
        /// The resource key of the palette colour of a brush.
        /// </summary>
        protected abstract string Map(TBrush brush);

        public override object ProvideValue(IServiceProvider serviceProvider) => new UIKitFontBrushSettings(Map(Id));
    }
}
