/*
 * Computes the bounding DraftRect of each primitive kind: text, line, rectangle and ellipse.
 */
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft {
    public interface IPrimitiveBounds {
        DraftRect GetTextBound(Text text);
        DraftRect GetLineBound(Line line);
        DraftRect GetRectangleBound(Primitives.Rectangle rectangle);
        DraftRect GetEllipseBound(Ellipse ellipse);
    }
}
