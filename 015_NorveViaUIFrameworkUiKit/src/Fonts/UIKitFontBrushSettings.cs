namespace NorveVia.UI.Framework.UiKit.Fonts
{
    /// <summary>
    /// A font brush given by the resource key of its palette colour.
    /// </summary>
    public sealed class UIKitFontBrushSettings
    {
        public UIKitFontBrushSettings(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public string ResourceKey { get; }
    }
}
