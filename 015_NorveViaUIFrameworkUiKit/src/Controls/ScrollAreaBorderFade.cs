/*
 * Drives an edge fade over a scroll area through an opacity mask on a fade layer. On the first
 * Update with the fade enabled it builds a 3×3 grid the size of the scroll area: a solid black
 * centre, four edge rectangles and four corner rectangles, each filled with gradient brushes whose
 * base colours are remembered in Mask entries. Every Update works out how far the content can
 * still scroll toward each side, turns that into an intensity from 0 to 1, and rewrites the alpha
 * of every gradient stop from its base colour. It also returns flags telling which sides have
 * hidden content.
 */
namespace NorveVia.UI.Framework.UiKit.Controls;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls.Internals;

internal sealed class ScrollAreaBorderFade
{
    /// <summary>
    /// Intensity changes smaller than this on all four sides leave the brushes untouched.
    /// </summary>
    private const double IntensityTolerance = 0.001d;

    private readonly ScrollArea _scrollArea;
    /// <summary>
    /// One entry per gradient brush: two for each of the four corners and one for each of the four
    /// edges, twelve in all; null until the mask is built.
    /// </summary>
    private Mask[] _masks;
    /// <summary>
    /// The last intensities written to the brushes; set to NaN when the mask is built, a value no
    /// computed intensity equals.
    /// </summary>
    private double _topIntensity;
    private double _bottomIntensity;
    private double _leftIntensity;
    private double _rightIntensity;

    public ScrollAreaBorderFade(ScrollArea scrollArea)
    {
        Guard.ArgumentIsNotNull(scrollArea);
        _scrollArea = scrollArea;
    }

    /// <summary>
    /// Обновляет интенсивность эффекта в зависимости от текущей позиции скролл-бара. Возвращает текущее состояние
    /// скрола по краям, которе можно использовать для отрисовки "контура" у скрол-бара.
    /// </summary>
    /// <param name="fadeLayer">Слой с эффектом, должен быть растянут на всю область скроллинга.</param>
    public ScrollAreaBorderFadeState Update(Panel fadeLayer)
    {
        // With the fade disabled no mask is built and UpdateIntensity returns at once, but the
        // state is still computed.
        EnsureMaskCreated(fadeLayer);

        // Пранимать padding при внутренних измерениях мы не хотим, т.к. можем сами попапдать в область скрытую под ним.
        var topDistanceToCheck = _scrollArea.VerticalOffset;
        // Remaining distance below the viewport; e.g. extent 1000, viewport 300, offset 650 gives
        // 50. It can be negative when the content is smaller than the viewport.
        var bottomDistanceToCheck = _scrollArea.ExtentHeight - _scrollArea.ViewportHeight - _scrollArea.VerticalOffset;
        var leftDistanceToCheck = _scrollArea.HorizontalOffset;
        var rightDistanceToCheck = _scrollArea.ExtentWidth - _scrollArea.ViewportWidth - _scrollArea.HorizontalOffset;

        UpdateIntensity(
            GetIntensity(topDistanceToCheck),
            GetIntensity(bottomDistanceToCheck),
            GetIntensity(leftDistanceToCheck),
            GetIntensity(rightDistanceToCheck));

        // The state uses raw distances, not intensities, so even a 0.5 px distance marks that
        // side.
        return GetState(topDistanceToCheck, bottomDistanceToCheck, leftDistanceToCheck, rightDistanceToCheck);
    }

    /// <summary>
    /// Вычисляет состояния скрола.
    /// </summary>
    private ScrollAreaBorderFadeState GetState(double topDistance, double bottomDistance, double leftDistance, double rightDistance)
    {
        // With the fade disabled no side is reported, even if content is hidden there.
        if (!_scrollArea.IsBorderFadeEnabled)
        {
            return ScrollAreaBorderFadeState.None;
        }

        var state = ScrollAreaBorderFadeState.None;

        // Sides combine as flags; e.g. scrolled to the middle vertically with no horizontal
        // scrolling gives Top | Bottom.
        if (topDistance > 0)
        {
            state |= ScrollAreaBorderFadeState.Top;
        }

        if (bottomDistance > 0)
        {
            state |= ScrollAreaBorderFadeState.Bottom;
        }

        if (leftDistance > 0)
        {
            state |= ScrollAreaBorderFadeState.Left;
        }

        if (rightDistance > 0)
        {
            state |= ScrollAreaBorderFadeState.Right;
        }

        return state;
    }

    /// <summary>
    /// Интенсивность свечения. Равна 1 если свечение должно быть максимально интенсивным, 0 - не должно быть вовсе.
    /// </summary>
    private double GetIntensity(double distanceToEdge)
    {
        // At the edge, or with content smaller than the viewport, the distance is zero or negative
        // and the fade is off.
        if (!_scrollArea.IsBorderFadeEnabled || distanceToEdge <= 0)
        {
            return 0d;
        }

        // With CanContentScroll set, any positive distance gives full intensity with no gradual
        // ramp.
        if (_scrollArea.CanContentScroll)
        {
            return 1d;
        }

        // Ramps up over the fade length L: a distance of L/2 gives 0.5, and L or more gives 1.
        return DoubleExtensions.Clamp(distanceToEdge / UIKitConstants.ScrollAreaBorderFadeLength, 0d, 1d);
    }

    /// <summary>
    /// Делает внутреннее состояние маски соответствующим переданным значениям.
    /// </summary>
    private void UpdateIntensity(double top, double bottom, double left, double right)
    {
        // No mask means the fade was never enabled on an Update, so there are no brushes to
        // change.
        if (_masks == null)
        {
            return;
        }

        if (top.NearlyEqual(_topIntensity, IntensityTolerance) &&
            bottom.NearlyEqual(_bottomIntensity, IntensityTolerance) &&
            left.NearlyEqual(_leftIntensity, IntensityTolerance) &&
            right.NearlyEqual(_rightIntensity, IntensityTolerance))
        {
            // Ничего не изменилось.
            return;
        }

        _topIntensity = top;
        _bottomIntensity = bottom;
        _leftIntensity = left;
        _rightIntensity = right;

        // Each brush takes its own edge's intensity; a corner's two brushes take the vertical and
        // the horizontal edge.
        foreach (var mask in _masks)
        {
            var edgeIntensity = GetEdgeIntensity(mask.Edge, top, bottom, left, right);

            for (var i = 0; i < mask.BaseStopColors.Length; i++)
            {
                var stopColor = mask.BaseStopColors[i];
                var newColor = stopColor;
                // Blends the stop's alpha toward opaque as intensity falls; e.g. base A 0 gives
                // 255 at intensity 0, 128 at 0.5 and 0 at 1, while base A 255 stays 255.
                newColor.A = (byte)Math.Round(255 - edgeIntensity * (255 - stopColor.A));

                // Index i matches because BaseStopColors was read from this same brush's stops.
                mask.Brush.GradientStops[i].Color = newColor;
            }
        }
    }

    private void EnsureMaskCreated(Panel fadeLayer)
    {
        // If the fade is enabled later, the mask is built on the next Update.
        if (!_scrollArea.IsBorderFadeEnabled)
        {
            return;
        }

        // Any existing OpacityMask, including one built by an earlier call, stops a rebuild, so
        // _masks stays as first built.
        if (fadeLayer.OpacityMask != null)
        {
            return;
        }

        var masks = new List<Mask>();
        // Arguments are column then row; corners sit in cells (0,0), (2,0), (0,2) and (2,2), and
        // edges in the middle of each side.
        var topLeftRectangle = CreateCornerRectangle(masks, 0, 0, ScrollAreaBorderFadeState.Top, ScrollAreaBorderFadeState.Left);
        var topRightRectangle = CreateCornerRectangle(masks, 2, 0, ScrollAreaBorderFadeState.Top, ScrollAreaBorderFadeState.Right);
        var bottomLeftRectangle = CreateCornerRectangle(masks, 0, 2, ScrollAreaBorderFadeState.Bottom, ScrollAreaBorderFadeState.Left);
        var bottomRightRectangle = CreateCornerRectangle(masks, 2, 2, ScrollAreaBorderFadeState.Bottom, ScrollAreaBorderFadeState.Right);
        var leftRectangle = CreateEdgeRectangle(masks, 0, 1, ScrollAreaBorderFadeState.Left);
        var rightRectangle = CreateEdgeRectangle(masks, 2, 1, ScrollAreaBorderFadeState.Right);
        var topRectangle = CreateEdgeRectangle(masks, 1, 0, ScrollAreaBorderFadeState.Top);
        var bottomRectangle = CreateEdgeRectangle(masks, 1, 2, ScrollAreaBorderFadeState.Bottom);

        // Black in an opacity mask means fully visible, so the viewport centre is never faded.
        var viewportRectangle = new Rectangle();
        viewportRectangle.SetValue(Grid.RowProperty, 1);
        viewportRectangle.SetValue(Grid.ColumnProperty, 1);
        viewportRectangle.SetValue(Shape.FillProperty, Brushes.Black);

        // Растягиваем сетку на всю _область_ скроллинга (а не фэйдового слоя).
        // Если растянуть сетку нельзя, т.к. скрол область растягивает содержимо как может, если так и растягиваем до ее актуальных размеров.
        var maskGrid = new Grid();
        // Binding to the scroll area's actual size keeps the mask aligned with the scroll area
        // rather than with the fade layer's own size.
        maskGrid.SetBinding(FrameworkElement.HeightProperty, new Binding
        {
            Source = _scrollArea,
            Path = FrameworkElement.ActualHeightProperty.AsPath()
        });
        maskGrid.SetBinding(FrameworkElement.WidthProperty, new Binding
        {
            Source = _scrollArea,
            Path = FrameworkElement.ActualWidthProperty.AsPath()
        });

        // The Auto outer rows and columns take the fixed fade length of their rectangles, and the
        // Star middle takes the rest.
        maskGrid.RowDefinitions.Add(new RowDefinition
        {
            Height = new GridLength(0, GridUnitType.Auto)
        });

        maskGrid.RowDefinitions.Add(new RowDefinition
        {
            Height = new GridLength(1d, GridUnitType.Star)
        });

        maskGrid.RowDefinitions.Add(new RowDefinition
        {
            Height = new GridLength(0, GridUnitType.Auto)
        });

        maskGrid.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(0, GridUnitType.Auto)
        });

        maskGrid.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(1d, GridUnitType.Star)
        });

        maskGrid.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(0, GridUnitType.Auto)
        });

        maskGrid.Children.Add(topLeftRectangle);
        maskGrid.Children.Add(topRightRectangle);
        maskGrid.Children.Add(bottomLeftRectangle);
        maskGrid.Children.Add(bottomRightRectangle);
        maskGrid.Children.Add(leftRectangle);
        maskGrid.Children.Add(rightRectangle);
        maskGrid.Children.Add(topRectangle);
        maskGrid.Children.Add(bottomRectangle);
        maskGrid.Children.Add(viewportRectangle);

        // The grid becomes a VisualBrush so that its rendered alpha becomes the fade layer's
        // opacity.
        fadeLayer.OpacityMask = new VisualBrush { Visual = maskGrid };
        _masks = masks.ToArray();

        // NaN makes the first UpdateIntensity after creation write every brush.
        _topIntensity = double.NaN;
        _bottomIntensity = double.NaN;
        _leftIntensity = double.NaN;
        _rightIntensity = double.NaN;
    }

    /// <summary>
    /// Only the four single-side values are mapped; a combined flag or None throws.
    /// </summary>
    private static double GetEdgeIntensity(
        ScrollAreaBorderFadeState edge,
        double top,
        double bottom,
        double left,
        double right) => edge switch
    {
        ScrollAreaBorderFadeState.Top => top,
        ScrollAreaBorderFadeState.Bottom => bottom,
        ScrollAreaBorderFadeState.Left => left,
        ScrollAreaBorderFadeState.Right => right,
        _ => throw new UnexpectedValueException(edge),
    };

    private static Rectangle CreateEdgeRectangle(ICollection<Mask> masks, int column, int row, ScrollAreaBorderFadeState edge)
    {
        var brush = CreateGradient(edge);
        masks.Add(new Mask(brush, edge));

        var rectangle = CreateRectangle(column, row);
        // An edge cell uses its one gradient directly as the fill.
        rectangle.SetValue(Shape.FillProperty, brush);

        return rectangle;
    }

    private static Rectangle CreateCornerRectangle(
        ICollection<Mask> masks,
        int column,
        int row,
        ScrollAreaBorderFadeState verticalEdge,
        ScrollAreaBorderFadeState horizontalEdge)
    {
        var verticalBrush = CreateGradient(verticalEdge);
        var horizontalBrush = CreateGradient(horizontalEdge);
        masks.Add(new Mask(verticalBrush, verticalEdge));
        masks.Add(new Mask(horizontalBrush, horizontalEdge));

        var rectangle = CreateRectangle(column, row);
        // A corner fills with the vertical gradient and masks it with the horizontal one, so the
        // two alphas multiply and the corner fades both ways.
        rectangle.SetValue(Shape.FillProperty, verticalBrush);
        rectangle.SetValue(UIElement.OpacityMaskProperty, horizontalBrush);

        return rectangle;
    }

    private static Rectangle CreateRectangle(int column, int row)
    {
        var length = UIKitConstants.ScrollAreaBorderFadeLength;

        var rectangle = new Rectangle();
        rectangle.SetValue(Grid.ColumnProperty, column);
        rectangle.SetValue(Grid.RowProperty, row);

        // Column 1 and row 1 are the stretching middle; any other cell gets the fixed fade length,
        // e.g. (0,1) is L wide and takes the middle row's height.
        if (column != 1)
        {
            rectangle.SetValue(FrameworkElement.WidthProperty, length);
        }

        if (row != 1)
        {
            rectangle.SetValue(FrameworkElement.HeightProperty, length);
        }

        return rectangle;
    }

    private static LinearGradientBrush CreateGradient(ScrollAreaBorderFadeState edge)
    {
        // Each gradient runs from the inner side of its rectangle to the outer edge; e.g. Top
        // starts at the bottom (0,1) and ends at the top (0,0), in relative coordinates.
        var (startPoint, endPoint) = edge switch
        {
            ScrollAreaBorderFadeState.Top => (new Point(0.0d, 1.0d), new Point(0.0d, 0.0d)),
            ScrollAreaBorderFadeState.Bottom => (new Point(0.0d, 0.0d), new Point(0.0d, 1.0d)),
            ScrollAreaBorderFadeState.Left => (new Point(1.0d, 0.0d), new Point(0.0d, 0.0d)),
            ScrollAreaBorderFadeState.Right => (new Point(0.0d, 0.0d), new Point(1.0d, 0.0d)),
            _ => throw new UnexpectedValueException(edge),
        };

        var brush = new LinearGradientBrush
        {
            StartPoint = startPoint,
            EndPoint = endPoint,
        };

        brush.GradientStops = UIKitConstants.ScrollAreaBorderFadeGradient;
        return brush;
    }

    /// <summary>
    /// Маска.
    /// </summary>
    private readonly struct Mask
    {
        public Mask(GradientBrush brush, ScrollAreaBorderFadeState edge)
        {
            Brush = brush;
            Edge = edge;
            // A snapshot of the colours before any change, used as the baseline for every later
            // alpha calculation.
            BaseStopColors = brush.GradientStops.Select(stop => stop.Color).ToArray();
        }

        public GradientBrush Brush { get; }

        public ScrollAreaBorderFadeState Edge { get; }

        public Color[] BaseStopColors { get; }
    }

}
