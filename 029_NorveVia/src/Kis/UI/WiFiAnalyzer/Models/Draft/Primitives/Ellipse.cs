using System.Windows;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;

/// <summary>
/// A circle of the given radius around Center, drawn with a style for System.Windows.Shapes.Ellipse.
/// </summary>
public sealed class Ellipse
{
    public Ellipse(DraftCoord center, double radius, Style style)
    {
        Center = center;
        Radius = radius;
        Style = style;
    }

    public DraftCoord Center { get; }

    public double Radius { get; }

    public Style Style { get; }
}
