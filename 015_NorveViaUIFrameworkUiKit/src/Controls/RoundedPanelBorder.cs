/*
 * Border that can draw a dashed outline. With a non-empty BorderDashArray it replaces the standard
 * rendering with its own fill and a dashed stroke along a rounded rectangle built from RenderSize
 * and CornerRadius. Without dashes it renders like a normal Border. Only BorderThickness.Left sets
 * the stroke width, and the geometry helper returns null when the box is too small for the inset.
 */
namespace NorveVia.UI.Framework.UiKit.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    internal sealed class RoundedPanelBorder : Border
    {
        /// <summary>
        /// AffectsRender makes a new dash array redraw without a layout pass.
        /// </summary>
        public static readonly DependencyProperty BorderDashArrayProperty =
            DependencyProperty.Register(
                nameof(BorderDashArray),
                typeof(DoubleCollection),
                typeof(RoundedPanelBorder),
                new FrameworkPropertyMetadata(default(DoubleCollection), FrameworkPropertyMetadataOptions.AffectsRender));

        public DoubleCollection BorderDashArray
        {
            get => (DoubleCollection)GetValue(BorderDashArrayProperty);
            set => SetValue(BorderDashArrayProperty, value);
        }

        protected override void OnRender(DrawingContext dc)
        {
            var dashArray = BorderDashArray;
            // A null or empty array falls back to the base Border rendering, including per-side
            // thicknesses.
            if (dashArray == null || dashArray.Count == 0)
            {
                base.OnRender(dc);
                return;
            }

            // One uniform width taken from the left side; the other sides are ignored in dashed
            // mode.
            var strokeThickness = BorderThickness.Left;

            if (Background != null)
            {
                // The fill is inset by the full thickness so it sits inside the stroke. Example: a
                // 100 by 40 box with thickness 2 and corner radius 6 gives a fill from (2,2) to
                // (98,38) with radius 4.
                dc.DrawGeometry(Background, null, CreateRoundedRectangleGeometry(RenderSize, CornerRadius, strokeThickness));
            }

            // The fill above is still drawn when there is no brush or no width.
            if (BorderBrush == null || strokeThickness <= 0)
            {
                return;
            }

            var pen = new Pen(BorderBrush, strokeThickness)
            {
                DashStyle = new DashStyle(dashArray, 0)
            };
            // Freezing makes the pen immutable, so WPF need not track changes to it.
            if (pen.CanFreeze)
            {
                pen.Freeze();
            }

            // Inset by half the thickness because a pen strokes centred on the path: in the
            // example the path runs from (1,1) to (99,39) with radius 5, and the 2-wide stroke
            // covers 0 to 2, inside the bounds.
            dc.DrawGeometry(null, pen, CreateRoundedRectangleGeometry(RenderSize, CornerRadius, strokeThickness / 2));
        }

        private static Geometry CreateRoundedRectangleGeometry(
            Size size,
            CornerRadius cornerRadius,
            double inset)
        {
            // When ShowEmptyRoundedBorder is partially included into the rendering region of ItemsView,
            // WPF might call OnRender with a region smaller than 2 * inset (for example, if the border
            // is scrolled out from the bottom edge). In that case Rect(left, top, right < left)
            // throws ArgumentException. Skip drawing in this case — the geometry is not visible anyway.

            var left = inset;
            var top = inset;
            var right = size.Width - inset;
            var bottom = size.Height - inset;

            if (right <= left || bottom <= top)
            {
                return null;
            }

            // Each radius shrinks by the inset so the curve stays parallel to the outer edge,
            // clamped at 0; a zero radius gives a zero-size arc, leaving a square corner.
            var tl = Math.Max(0, cornerRadius.TopLeft - inset);
            var tr = Math.Max(0, cornerRadius.TopRight - inset);
            var br = Math.Max(0, cornerRadius.BottomRight - inset);
            var bl = Math.Max(0, cornerRadius.BottomLeft - inset);
            // The figure starts just below the top-left corner and runs clockwise through four
            // arcs joined by the top, right and bottom edges, and IsClosed adds the left edge back
            // to the start.
            var figure = new PathFigure
            {
                StartPoint = new Point(left, top + tl),
                IsClosed = true
            };
            figure.Segments.Add(new ArcSegment
            {
                Point = new Point(left + tl, top),
                SweepDirection = SweepDirection.Clockwise,
                Size = new Size(tl, tl)
            });
            figure.Segments.Add(new LineSegment
            {
                Point = new Point(right - tr, top)
            });
            figure.Segments.Add(new ArcSegment
            {
                Point = new Point(right, top + tr),
                SweepDirection = SweepDirection.Clockwise,
                Size = new Size(tr, tr)
            });
            figure.Segments.Add(new LineSegment
            {
                Point = new Point(right, bottom - br)
            });
            figure.Segments.Add(new ArcSegment
            {
                Point = new Point(right - br, bottom),
                SweepDirection = SweepDirection.Clockwise,
                Size = new Size(br, br)
            });
            figure.Segments.Add(new LineSegment
            {
                Point = new Point(left + bl, bottom)
            });
            figure.Segments.Add(new ArcSegment
            {
                Point = new Point(left, bottom - bl),
                SweepDirection = SweepDirection.Clockwise,
                Size = new Size(bl, bl)
            });

            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            // Frozen because a fresh geometry is built on every render and never changed
            // afterward.
            geometry.Freeze();
            return geometry;
        }
    }
}
