/*
 * Converts a WPF mouse event into a DraftCoord position on the drawing.
 */
using System.Windows.Input;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft {
    public interface IMousePositionProvider {
        DraftCoord GetMousePosition(MouseEventArgs e);
    }
}
