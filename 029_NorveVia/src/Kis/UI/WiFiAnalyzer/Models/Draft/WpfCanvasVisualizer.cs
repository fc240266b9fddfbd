using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;
using NorveVia.UI.Framework.Guards;
using Ellipse = NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives.Ellipse;
using Line = NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives.Line;
using Rectangle = NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives.Rectangle;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;

/// <summary>
/// Draws the primitives as WPF shapes and text blocks on a canvas, each under the id its draw call
/// returns. A text's box is its measured size (turned by the style's render transform, which turns
/// about the top-left corner) placed so that the alignment's point lies on the base point.
/// </summary>
public sealed class WpfCanvasVisualizer : IVisualizer, IPrimitiveBounds
{
	private readonly Canvas _canvas;
	private readonly Dictionary<Guid, UIElement> _elements = new Dictionary<Guid, UIElement>();

	public WpfCanvasVisualizer(Canvas canvas)
	{
		_canvas = canvas.EnsureArgumentIsNotNull();
	}

	public IPrimitiveBounds Bounds => this;

	public Guid DrawLine(Line line)
	{
		Guard.ArgumentIsNotNull(line);
		return Add(new System.Windows.Shapes.Line
		{
			X1 = line.Start.X,
			Y1 = line.Start.Y,
			X2 = line.End.X,
			Y2 = line.End.Y,
			Style = line.Style
		});
	}

	public Guid DrawRectangle(Rectangle rectangle)
	{
		Guard.ArgumentIsNotNull(rectangle);
		DraftRect rect = rectangle.Rect;
		var shape = new System.Windows.Shapes.Rectangle { Width = rect.Width, Height = rect.Height, Style = rectangle.Style };
		Canvas.SetLeft(shape, rect.LeftPoint.X);
		Canvas.SetTop(shape, Math.Min(rect.Point1.Y, rect.Point2.Y));
		return Add(shape);
	}

	public Guid DrawText(Text text)
	{
		Guard.ArgumentIsNotNull(text);
		TextBlock textBlock = CreateTextBlock(text);
		DraftCoord origin = GetTextOrigin(text, textBlock);
		Canvas.SetLeft(textBlock, origin.X);
		Canvas.SetTop(textBlock, origin.Y);
		return Add(textBlock);
	}

	public Guid DrawEllipse(Ellipse ellipse)
	{
		Guard.ArgumentIsNotNull(ellipse);
		var shape = new System.Windows.Shapes.Ellipse { Width = 2 * ellipse.Radius, Height = 2 * ellipse.Radius, Style = ellipse.Style };
		Canvas.SetLeft(shape, ellipse.Center.X - ellipse.Radius);
		Canvas.SetTop(shape, ellipse.Center.Y - ellipse.Radius);
		return Add(shape);
	}

	public Guid DrawGeometry(Geometry geometry, Style lineStyle)
	{
		Guard.ArgumentIsNotNull(geometry);
		return Add(new Path { Data = geometry, Style = lineStyle });
	}

	public DraftRect GetTextBound(Text text)
	{
		Guard.ArgumentIsNotNull(text);
		TextBlock textBlock = CreateTextBlock(text);
		DraftCoord origin = GetTextOrigin(text, textBlock);
		Rect box = GetTurnedBox(textBlock);
		return new DraftRect(new DraftCoord(origin.X + box.Left, origin.Y + box.Top), new DraftCoord(origin.X + box.Right, origin.Y + box.Bottom));
	}

	public DraftRect GetLineBound(Line line) => new DraftRect(line.Start, line.End);

	public DraftRect GetRectangleBound(Rectangle rectangle) => rectangle.Rect;

	public DraftRect GetEllipseBound(Ellipse ellipse) =>
		new DraftRect(
			new DraftCoord(ellipse.Center.X - ellipse.Radius, ellipse.Center.Y - ellipse.Radius),
			new DraftCoord(ellipse.Center.X + ellipse.Radius, ellipse.Center.Y + ellipse.Radius));

	public void Clear()
	{
		foreach (UIElement element in _elements.Values)
		{
			_canvas.Children.Remove(element);
		}
		_elements.Clear();
	}

	/// <summary>
	/// Ids this visualizer does not hold (already removed) are passed over.
	/// </summary>
	public void Remove(IEnumerable<Guid> primitiveIds)
	{
		foreach (Guid id in primitiveIds)
		{
			if (_elements.Remove(id, out UIElement element))
			{
				_canvas.Children.Remove(element);
			}
		}
	}

	private Guid Add(UIElement element)
	{
		var id = Guid.NewGuid();
		_canvas.Children.Add(element);
		_elements.Add(id, element);
		return id;
	}

	private static TextBlock CreateTextBlock(Text text)
	{
		var textBlock = new TextBlock { Text = text.Value, Style = text.Style };
		textBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
		return textBlock;
	}

	/// <summary>
	/// The measured box, turned by the render transform the style sets (if any), relative to the
	/// text block's top-left corner.
	/// </summary>
	private static Rect GetTurnedBox(TextBlock textBlock)
	{
		var box = new Rect(textBlock.DesiredSize);
		Transform transform = textBlock.RenderTransform;
		return transform == null || transform.Value.IsIdentity ? box : transform.TransformBounds(box);
	}

	/// <summary>
	/// Where the text block's top-left corner goes for the alignment's point of its (turned) box to
	/// lie on the base point.
	/// </summary>
	private static DraftCoord GetTextOrigin(Text text, TextBlock textBlock)
	{
		Rect box = GetTurnedBox(textBlock);
		double x = text.Alignment.HorizontalAlignment switch
		{
			HorizontalAlignment.Center => box.Left + box.Width / 2,
			HorizontalAlignment.Right => box.Right,
			_ => box.Left
		};
		double y = text.Alignment.VerticalAlignment switch
		{
			VerticalAlignment.Center => box.Top + box.Height / 2,
			VerticalAlignment.Bottom => box.Bottom,
			_ => box.Top
		};
		return new DraftCoord(text.BasePoint.X - x, text.BasePoint.Y - y);
	}
}
