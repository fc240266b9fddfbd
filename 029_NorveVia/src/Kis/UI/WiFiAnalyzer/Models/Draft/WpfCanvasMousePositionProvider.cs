/*
 * Converts a mouse event into a DraftCoord measured against the wrapped canvas.
 */
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;

public class WpfCanvasMousePositionProvider : IMousePositionProvider
{
	private readonly Canvas _canvas;

	public WpfCanvasMousePositionProvider(Canvas canvas)
	{
		_canvas = canvas.EnsureArgumentIsNotNull();
	}

	public DraftCoord GetMousePosition(MouseEventArgs e)
	{
		e.ArgumentIsNotNull();
		// GetPosition returns the point relative to the canvas's top-left corner, in its
		// coordinate space.
		var mousePosition = e.GetPosition(_canvas);
		return new DraftCoord(mousePosition.X, mousePosition.Y);
	}
}
