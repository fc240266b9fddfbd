using System.Windows;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;

/// <summary>
/// A straight line from Start to End, drawn with a style for System.Windows.Shapes.Line.
/// </summary>
public sealed class Line
{
    public Line(DraftCoord start, DraftCoord end, Style style)
    {
        Start = start;
        End = end;
        Style = style;
    }

    public DraftCoord Start { get; }

    public DraftCoord End { get; }

    public Style Style { get; }
}
