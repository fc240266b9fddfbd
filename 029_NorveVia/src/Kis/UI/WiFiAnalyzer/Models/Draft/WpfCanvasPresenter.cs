/*
 * Bundles the canvas-backed visualizer, interaction and mouse-position provider into one
 * presenter. All three share the same canvas, and Clear and Remove are forwarded to the
 * visualizer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;

public class WpfCanvasPresenter : IPresenter, IDisposable
{
	private readonly WpfCanvasVisualizer _visualizer;

	private readonly Canvas _canvas;

	public WpfCanvasPresenter(Canvas canvas)
	{
		_canvas = canvas.EnsureArgumentIsNotNull();
		_visualizer = new WpfCanvasVisualizer(_canvas);
		Interaction = new WpfCanvasInteraction(_canvas);
		MousePositionProvider = new WpfCanvasMousePositionProvider(_canvas);
	}

	/// <summary>
	/// Detaches the canvas MouseMove handler that the interaction object attached.
	/// </summary>
	public void Dispose()
	{
		Interaction.Dispose();
	}

	/// <summary>
	/// ActualWidth and ActualHeight are zero until WPF has laid out the canvas.
	/// </summary>
	public double Width => _canvas.ActualWidth;

	public double Height => _canvas.ActualHeight;

	public IVisualizer Visualizer => _visualizer;

	public IInteraction Interaction { get; }

	public IMousePositionProvider MousePositionProvider { get; }

	public void Clear() => _visualizer.Clear();

	/// <summary>
	/// A null id sequence is rejected here before it reaches the visualizer.
	/// </summary>
	public void Remove(IEnumerable<Guid> primitiveIds) =>
		_visualizer.Remove(primitiveIds.EnsureArgumentIsNotNull());
}
