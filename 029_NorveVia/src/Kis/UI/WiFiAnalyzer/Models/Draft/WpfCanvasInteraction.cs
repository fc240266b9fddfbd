/*
 * Relays the canvas's MouseMove as this object's own event, with this object as sender. The canvas
 * handler is attached in the constructor, so Dispose must be called to detach it.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;

public class WpfCanvasInteraction : IInteraction, IDisposable
{
	private readonly Canvas _canvas;

	public WpfCanvasInteraction(Canvas canvas)
	{
		_canvas = canvas.EnsureArgumentIsNotNull();
		_canvas.MouseMove += OnMouseMove;
	}

	public void Dispose() => _canvas.MouseMove -= OnMouseMove;

	public event MouseEventHandler? MouseMove;

	private void OnMouseMove(object sender, MouseEventArgs e) => MouseMove?.Invoke(this, e);
}
