using System.Globalization;
using System.Windows;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;

/// <summary>
/// A text placed by its base point: the alignment says which point of the text's box lies there
/// (LeftTop: its top-left corner). The style is one for a TextBlock.
/// </summary>
public sealed class Text
{
    public Text(DraftCoord basePoint, object content, Style style, TextAlignment alignment)
    {
        BasePoint = basePoint;
        Content = content;
        Style = style;
        Alignment = alignment;
    }

    public DraftCoord BasePoint { get; }

    /// <summary>
    /// A string or a number (a channel); shown as its text in the current culture.
    /// </summary>
    public object Content { get; }

    public string Value => System.Convert.ToString(Content, CultureInfo.CurrentCulture) ?? string.Empty;

    public Style Style { get; }

    public TextAlignment Alignment { get; }
}
