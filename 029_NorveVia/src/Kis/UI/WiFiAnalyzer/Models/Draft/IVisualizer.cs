/*
 * Draws primitives and raw WPF geometry and returns a Guid for each drawn item, which can later be
 * passed to IPresenter.Remove. Bounds measures primitives, and the using alias pins Rectangle to
 * the draft primitive type.
 */
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;
using System;
using System.Windows;
using System.Windows.Media;
using Rectangle = NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives.Rectangle;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft {
    public interface IVisualizer {
        Guid DrawLine(Line line);
        Guid DrawRectangle(Rectangle rectangle);
        Guid DrawText(Text text);
        Guid DrawEllipse(Ellipse ellipse);

        Guid DrawGeometry(Geometry geometry, Style lineStyle);

        IPrimitiveBounds Bounds { get; }
    }
}
