/*
 * Rectangle held as two opposite corners in any order. Left, right, top and bottom are worked out
 * on each access, so callers need not normalise the corners. Here top means the larger Y. Expand
 * and Center rebuild results from those extremes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Extensions.Doubles;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;

public struct DraftRect
{
	public DraftRect(DraftCoord point1, DraftCoord point2)
	{
		Point1 = point1;
		Point2 = point2;
	}

	public DraftCoord Point1 { get; }

	public DraftCoord Point2 { get; }

	public double Width => Math.Abs(this.Point1.X - this.Point2.X);

	public double Height => Math.Abs(this.Point1.Y - this.Point2.Y);

	/// <summary>
	/// On near-ties this picks Point1, while RightPoint uses strict &gt; and so picks Point2 on
	/// ties.
	/// </summary>
	public DraftCoord LeftPoint => Point1.X.LesserOrNearlyEqual(Point2.X) ? Point1 : Point2;

	public DraftCoord RightPoint => Point1.X > Point2.X ? Point1 : Point2;

	public DraftCoord TopPoint => Point1.Y.LargerOrNearlyEqual(Point2.Y) ? Point1 : Point2;

	public DraftCoord BottomPoint => Point1.Y < Point2.Y ? Point1 : Point2;

	/// <summary>
	/// Builds a new rectangle from the min-X/min-Y corner and the max-X/max-Y corner. For
	/// (0,0)-(4,3), Expand(1,2,1,2) gives (-1,-2)-(5,5).
	/// </summary>
	public DraftRect Expand(double left, double top, double right, double bottom) =>
		new DraftRect(
			new DraftCoord(LeftPoint.X - left, BottomPoint.Y - bottom),
			new DraftCoord(RightPoint.X + right, TopPoint.Y + top));

	public DraftRect Expand(double horizontal, double vertical) =>
		new DraftRect(
			new DraftCoord(LeftPoint.X - horizontal, BottomPoint.Y - vertical),
			new DraftCoord(RightPoint.X + horizontal, TopPoint.Y + vertical));


	/// <summary>
	/// WPF's Rect(Point, Point) orders the corners itself, so any corner order is accepted.
	/// </summary>
	public Rect AsRect => new Rect(Point1.AsPoint, Point2.AsPoint);

	public bool Intersect(DraftRect other) => AsRect.IntersectsWith(other.AsRect);
	
	/// <summary>
	/// Returns the centre of the box bounding all rectangles. For (0,0)-(2,2) and (4,1)-(6,5) it
	/// gives (3, 2.5).
	/// </summary>
	public static DraftCoord Center(IEnumerable<DraftRect> rects)
	{
		var coords = rects.ToList();
		// Min and Max would throw on an empty sequence, so an empty input returns NaN instead.
		if (coords.Count == 0)
		{
			return DraftCoord.NaN;
		}
		
		var left = coords.Min(coord => coord.LeftPoint.X);
		var right = coords.Max(coord => coord.RightPoint.X);
		var bottom = coords.Min(coord => coord.BottomPoint.Y);
		var top = coords.Max(coord => coord.TopPoint.Y);
		return new DraftCoord((left + right) / 2, (bottom + top) / 2);
	}
}
