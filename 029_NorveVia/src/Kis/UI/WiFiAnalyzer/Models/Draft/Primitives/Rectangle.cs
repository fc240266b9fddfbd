using System.Windows;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;

/// <summary>
/// An axis-aligned rectangle, drawn with a style for System.Windows.Shapes.Rectangle.
/// </summary>
public sealed class Rectangle
{
    public Rectangle(DraftRect rect, Style style)
    {
        Rect = rect;
        Style = style;
    }

    public DraftRect Rect { get; }

    public Style Style { get; }
}
