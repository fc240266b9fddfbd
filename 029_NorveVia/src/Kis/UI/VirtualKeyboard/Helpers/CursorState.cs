/*
 * Holds one cursor position as a WPF point and again in screen coordinates.
 */
using System.Windows;
using Point = NorveVia.Kis.UI.Services.VirtualKeyboard.Point;

namespace NorveVia.Kis.UI.VirtualKeyboard.Helpers;

public class CursorState {
    /// <summary>
    /// Fully qualified because the Point alias above names the keyboard service's type.
    /// </summary>
    public System.Windows.Point Position { get; set; }
    public Point PositionInScreenCoordinates { get; set; }
}
