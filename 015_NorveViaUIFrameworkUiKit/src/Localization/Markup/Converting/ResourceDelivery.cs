namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    /// <summary>
    /// A binding source that carries the localization markup extension whose resource a binding
    /// currently delivers; statistics read its scope and key to tag the bound element.
    /// </summary>
    public sealed class ResourceDelivery
    {
        public BaseLocalizationMarkupExtension CurrentBaseExtension { get; set; }
    }
}
