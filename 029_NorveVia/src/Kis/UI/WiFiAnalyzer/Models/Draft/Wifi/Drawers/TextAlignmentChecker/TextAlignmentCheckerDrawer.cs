/*
 * Draws a test sheet for text placement: nine rows, one per TextAlignment value, each holding ten
 * copies of the same word rotated through angles from 0 to 360 degrees, with a red circle marking
 * every base point so the anchor can be compared with where the rotated text lands. The
 * constructor calls Draw at once, and each sample adds two elements, the text and its mark, to
 * Elements through Visualizer.
 */
using System;
using System.Windows;
using System.Windows.Media;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.TextAlignmentChecker
{
    public sealed class TextAlignmentCheckerDrawer: BaseDrawer
    {
        private const string Text = "Text";

        public TextAlignmentCheckerDrawer(CoordSpace coordSpace, IPresenter presenter, Guid parentDrawerId)
            : base(coordSpace, presenter, parentDrawerId)
        {
            // Drawing happens during construction, so all 90 samples (9 rows by 10 angles) are in
            // Elements as soon as the object exists.
            Draw();
        }

        public override void Dispose()
        {
        }

        public override void Draw()
        {
            TextAlignment[] alignments = new[] { TextAlignment.LeftTop, TextAlignment.RightTop, TextAlignment.CenterTop, TextAlignment.LeftBottom, TextAlignment.RightBottom, TextAlignment.CenterBottom, TextAlignment.LeftCenter, TextAlignment.RightCenter, TextAlignment.Center };
            // Rows start at y 50 and step 45, so the ninth row sits at 50 + 8 * 45 = 410.
            int y = 50;
            int incrementY = 45;
            foreach (TextAlignment alignment in alignments)
            {
                DrawRow(y, alignment);
                y += incrementY;
            }
        }

        private void DrawRow(double y, TextAlignment alignment)
        {
            int[] angles = new[] { 0, 10, 45, 90, 135, 180, 225, 270, 315, 360 };
            // Columns start at x 50 and step 100, so the tenth sample is at x 950; both 0 and 360
            // degrees are drawn.
            int x = 50;
            int incrementX = 100;
            foreach (int angle in angles)
            {
                Draw(new DraftCoord(x, y), angle, alignment);
                x += incrementX;
            }
        }

        private void Draw(DraftCoord basePoint, double angleDeg, TextAlignment alignment)
        {
            Text text = new Text(basePoint, Text, GetTextStyle(angleDeg), alignment);
            Elements.Add(Visualizer.DrawText(text));

            // The mark's style is built anew for each sample: a red stroke of thickness 3.
            Style basePointStyle = new Style { TargetType = typeof(System.Windows.Shapes.Ellipse) };
            basePointStyle.Setters.Add(new Setter(System.Windows.Shapes.Shape.StrokeThicknessProperty, 3.0));
            basePointStyle.Setters.Add(new Setter(System.Windows.Shapes.Shape.StrokeProperty, new SolidColorBrush(Color.FromRgb(255, 0, 0))));

            Ellipse basePointMark = new Ellipse(basePoint, 5.0, basePointStyle);
            Elements.Add(Visualizer.DrawEllipse(basePointMark));
        }

        private Style GetTextStyle(double angleDeg)
        {
            Style result = new Style { TargetType = typeof(System.Windows.Controls.TextBlock) };
            // Rotation is set as a render transform, which WPF applies after layout, so it does
            // not change the layout size of the text block.
            result.Setters.Add(new Setter(UIElement.RenderTransformProperty, new RotateTransform(angleDeg)));
            result.Setters.Add(new Setter(System.Windows.Controls.TextBlock.FontSizeProperty, 12.0));
            return result;
        }
    }
}
