namespace NorveVia.UI.Framework.UiKit.Palettes
{
    /// <summary>
    /// What a palette extension yields: a brush of the palette colour, or the colour itself.
    /// </summary>
    public enum UIKitPaletteExtensionMode
    {
        Brush,
        Color
    }
}
