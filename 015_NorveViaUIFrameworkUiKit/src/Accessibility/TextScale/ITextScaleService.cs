namespace NorveVia.UI.Framework.UiKit.Accessibility.TextScale
{
    /// <summary>
    /// Handler of a change of the system's text scale.
    /// </summary>
    public delegate void TextScaleChangedEventHandler(ITextScaleService sender, TextScaleChangedEventArgs e);

    /// <summary>
    /// The text scale that the user set in the system's accessibility settings.
    /// </summary>
    public interface ITextScaleService
    {
        /// <summary>
        /// 1 for normal text; for example 1.5 for text at 150%.
        /// </summary>
        double ScaleFactor { get; }

        event TextScaleChangedEventHandler ScaleFactorChanged;
    }
}
