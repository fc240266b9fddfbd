/*
 * A ScrollViewer that eases vertical mouse-wheel scrolling toward a target offset frame by frame,
 * and can switch the wheel to horizontal line stepping. It also offers helpers that bring an
 * element into view, handles touch panning, and publishes a border fade state. A wheel notch flows
 * from OnMouseWheel through TryGetNextVerticalTarget into SetOffsetSmooth, which subscribes
 * OnRendering; each frame moves VerticalOffset part of the way toward _targetVerticalOffset until
 * it is within SnapDistance. Scroll bar input, navigation keys, manipulation, unloading, turning
 * smoothing off and the ScrollTo* helpers all call CancelOffsetAnimation, so only one thing drives
 * the offset at a time. The border fade state is recomputed through ApplyBorderFade, which does
 * nothing until the control is both loaded and templated.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Animation;
using NorveVia.UI.Framework.UiKit.Controls.Automation;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Windows;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.UI.Framework.UiKit.Controls
{
    /// <summary>
    /// OnApplyTemplate passes this named template child through
    /// Guard.EnsureIsInstanceOfType&lt;Panel&gt;, and the result becomes the layer the border fade
    /// is computed against.
    /// </summary>
    [TemplatePart(Name = PART_ScrollContentPresenterContainer, Type = typeof(Panel))]
    public sealed class ScrollArea : ScrollViewer
    {
        public const string PART_ScrollContentPresenterContainer = "PART_ScrollContentPresenterContainer";

        /// <summary>
        /// Pixel height of one wheel "line" when CanContentScroll is false; with WheelScrollLines
        /// of 3, one 120-delta notch moves 48 pixels.
        /// </summary>
        private const double ScrollLineHeight = 16.0;
        /// <summary>
        /// The easing time constant is a quarter of the configured animation duration, so after one
        /// full duration the remaining distance is e^-4, about 1.8% of the start.
        /// </summary>
        private const double TauPerDuration = 4.0;
        /// <summary>
        /// Once the animated offset is closer than half a unit to the target, the animation jumps
        /// to the target and stops instead of easing forever.
        /// </summary>
        private const double SnapDistance = 0.5;
        /// <summary>
        /// Frame length assumed for the first rendering callback of an animation, when there is no
        /// previous rendering time to subtract.
        /// </summary>
        private const double InitialFrameDurationSeconds = 1.0 / 60.0;
        /// <summary>
        /// Caps the measured frame length, so a stall of, say, one second advances the easing only
        /// as far as a 0.1 s frame would.
        /// </summary>
        private const double MaxFrameDurationSeconds = 0.1;

        /// <summary>
        /// Read-only property key; only ApplyBorderFade writes through it, with the value returned
        /// by ScrollAreaBorderFade.Update.
        /// </summary>
        private static readonly DependencyPropertyKey _borderFadeStatePropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(BorderFadeState),
            typeof(ScrollAreaBorderFadeState),
            typeof(ScrollArea),
            new PropertyMetadata(ScrollAreaBorderFadeState.None));

        public static readonly DependencyProperty BorderFadeStateProperty = _borderFadeStatePropertyKey.DependencyProperty;

        /// <summary>
        /// Default true; when false, OnMouseWheel returns without scrolling or marking the event
        /// handled, so the wheel event keeps routing to ancestors.
        /// </summary>
        public static readonly DependencyProperty CanMouseWheelScrollProperty = DependencyProperty.Register(
            nameof(CanMouseWheelScroll),
            typeof(bool),
            typeof(ScrollArea),
            new PropertyMetadata(true));

        /// <summary>
        /// Default false; any change re-runs ApplyBorderFade.
        /// </summary>
        public static readonly DependencyProperty IsBorderFadeEnabledProperty = DependencyProperty.Register(
            nameof(IsBorderFadeEnabled),
            typeof(bool),
            typeof(ScrollArea),
            new PropertyMetadata(false, OnIsBorderFadeEnabledChanged));

        /// <summary>
        /// Default true; switching it off stops a running animation where it is, and later wheel
        /// input scrolls instantly.
        /// </summary>
        public static readonly DependencyProperty IsSmoothScrollingEnabledProperty = DependencyProperty.Register(
            nameof(IsSmoothScrollingEnabled),
            typeof(bool),
            typeof(ScrollArea),
            new PropertyMetadata(true, OnIsSmoothScrollingEnabledChanged));

        /// <summary>
        /// Horizontal makes the wheel step the view left and right by lines instead of using the
        /// vertical smooth-scroll path.
        /// </summary>
        public static readonly DependencyProperty MouseWheelScrollOrientationProperty = DependencyProperty.Register(
            nameof(MouseWheelScrollOrientation),
            typeof(Orientation),
            typeof(ScrollArea),
            new PropertyMetadata(Orientation.Vertical));

        /// <summary>
        /// Resolved once from the service locator; a Disabled state forces instant wheel scrolling
        /// and ends any running animation on its next frame.
        /// </summary>
        private readonly IAnimationManager _animationManager;
        private readonly double _tauSeconds;
        private readonly ScrollAreaBorderFade _borderFade;
        /// <summary>
        /// Where smooth scrolling is heading; it is kept after an animation ends so
        /// GetCurrentTargetOffset can reuse it.
        /// </summary>
        private double _targetVerticalOffset;
        /// <summary>
        /// Null marks the first frame of a new animation; otherwise it holds the previous frame's
        /// rendering time, used to measure elapsed time and skip repeated callbacks.
        /// </summary>
        private TimeSpan? _lastRenderingTime;
        /// <summary>
        /// True exactly while OnRendering is subscribed to CompositionTarget.Rendering.
        /// </summary>
        private bool _isAnimating;
        /// <summary>
        /// Set in OnApplyTemplate; while null, ApplyBorderFade does nothing.
        /// </summary>
        private Panel _fadeLayer;

        public ScrollArea()
        {
            _animationManager = ServiceLocator.GetService<IAnimationManager>();
            _tauSeconds = UIKitConstants.ScrollAreaAnimationDuration.TotalSeconds / TauPerDuration;
            _borderFade = new ScrollAreaBorderFade(this);

            // Registered with handledEventsToo, so dragging or clicking a scroll bar cancels the
            // animation even when the bar already handled the event; otherwise the next frame
            // would pull the view back toward the old wheel target.
            AddHandler(ScrollBar.ScrollEvent, new ScrollEventHandler(OnScrollBarScroll), true);

            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        public ScrollAreaBorderFadeState BorderFadeState => (ScrollAreaBorderFadeState)GetValue(BorderFadeStateProperty);

        public bool CanMouseWheelScroll
        {
            get { return (bool)GetValue(CanMouseWheelScrollProperty); }
            set { SetValue(CanMouseWheelScrollProperty, value); }
        }


        public bool IsBorderFadeEnabled
        {
            get { return (bool)GetValue(IsBorderFadeEnabledProperty); }
            set { SetValue(IsBorderFadeEnabledProperty, value); }
        }

        private static void OnIsBorderFadeEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var scrollArea = (ScrollArea)d;
            scrollArea.OnIsBorderFadeEnabledChanged();
        }

        public bool IsSmoothScrollingEnabled
        {
            get { return (bool)GetValue(IsSmoothScrollingEnabledProperty); }
            set { SetValue(IsSmoothScrollingEnabledProperty, value); }
        }

        private static void OnIsSmoothScrollingEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var scrollArea = (ScrollArea)d;
            scrollArea.OnIsSmoothScrollingEnabledChanged();
        }

        // Mouse wheel scroll orientation (default is Vertical mode)
        public Orientation MouseWheelScrollOrientation
        {
            get { return (Orientation)GetValue(MouseWheelScrollOrientationProperty); }
            set { SetValue(MouseWheelScrollOrientationProperty, value); }
        }

        public static readonly DependencyProperty OuterHorizontalScrollBarProperty = DependencyProperty.Register(
            nameof(OuterHorizontalScrollBar),
            typeof(bool),
            typeof(ScrollArea),
            new PropertyMetadata(true));

        public bool OuterHorizontalScrollBar
        {
            get { return (bool)GetValue(OuterHorizontalScrollBarProperty); }
            set { SetValue(OuterHorizontalScrollBarProperty, value); }
        }

        public static readonly DependencyProperty OuterVerticalScrollBarProperty = DependencyProperty.Register(
            nameof(OuterVerticalScrollBar),
            typeof(bool),
            typeof(ScrollArea),
            new PropertyMetadata(false));

        public bool OuterVerticalScrollBar
        {
            get { return (bool)GetValue(OuterVerticalScrollBarProperty); }
            set { SetValue(OuterVerticalScrollBarProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _fadeLayer = Guard.EnsureIsInstanceOfType<Panel>(GetTemplateChild(PART_ScrollContentPresenterContainer));

            // The template can be applied before or after Loaded, and ApplyBorderFade exits until
            // both have happened, so it is called from here as well as from OnLoaded.
            ApplyBorderFade();
        }

        /// <summary>
        /// Determines whether [can scroll left].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [can scroll left]; otherwise, <c>false</c>.
        /// </returns>
        public bool CanScrollLeft()
        {
            // Zero offset means the left edge is showing.
            return HorizontalOffset > 0;
        }

        /// <summary>
        /// Determines whether [can scroll right].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [can scroll right]; otherwise, <c>false</c>.
        /// </returns>
        public bool CanScrollRight()
        {
            // With ExtentWidth 1000, ViewportWidth 400 and HorizontalOffset 600, 1000 is not below
            // 1000, so this returns false at the right edge.
            return (HorizontalOffset + ViewportWidth) < ExtentWidth;
        }

        /// <summary>
        /// Determines whether [can scroll top].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [can scroll top]; otherwise, <c>false</c>.
        /// </returns>
        public bool CanScrollTop()
        {
            return VerticalOffset > 0;
        }

        /// <summary>
        /// Determines whether [can scroll bottom].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [can scroll bottom]; otherwise, <c>false</c>.
        /// </returns>
        public bool CanScrollBottom()
        {
            // With ExtentHeight 1000, ViewportHeight 400 and VerticalOffset 550, 950 < 1000, so 50
            // units remain below.
            return (VerticalOffset + ViewportHeight) < ExtentHeight;
        }

        /// <summary>
        /// Gets the element bounds.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>Bounds</returns>
        public Rect GetElementBounds(FrameworkElement element)
        {
            // The result is in this control's coordinates. WPF's TransformToAncestor throws when
            // the element is not a descendant of this control, and the ScrollTo* helpers rely on
            // this method through IsInViewport.
            var bounds = new Rect(0, 0, element.ActualWidth, element.ActualHeight);
            var transformedBounds = element.TransformToAncestor(this).TransformBounds(bounds);
            return transformedBounds;
        }

        /// <summary>
        /// Determines whether element in viewport.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="isPartiallyVisible">if set to <c>true</c> [is partially visible]; otherwise <c>false</c>.</param>
        /// <returns>
        /// <c>true</c> if [is in viewport] [the specified element]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInViewport(FrameworkElement element, bool isPartiallyVisible = true)
        {
            var elementBounds = GetElementBounds(element);
            // The comparison rectangle is the control's whole rendered size, not ViewportWidth and
            // ViewportHeight.
            var viewport = new Rect(0, 0, ActualWidth, ActualHeight);
            // Partial mode accepts any overlap; strict mode needs the element fully inside the
            // rectangle.
            return isPartiallyVisible ? viewport.IntersectsWith(elementBounds) : viewport.Contains(elementBounds);
        }

        /// <summary>
        /// Scrolls to center.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="horizontalOffset">The horizontal offset.</param>
        /// <param name="verticalOffset">The vertical offset.</param>
        /// <param name="forced">if set to <c>true</c> [forced].</param>
        public void ScrollToCenter(FrameworkElement element, double horizontalOffset = 0.0, double verticalOffset = 0.0, bool forced = false)
        {
            if (element == null)
            {
                return;
            }

            // Skips elements that are already fully visible unless forced, so repeated calls do
            // not shift a visible element.
            if (IsInViewport(element, false) && !forced)
            {
                return;
            }

            var offset = element.TransformToAncestor(this).Transform(new Point(0, 0));
            // With VerticalOffset 200, element top at 500 in this control, ViewportHeight 400 and
            // element height 100: 200 + 500 - 200 + 50 = 550, which puts the element's center
            // (content 750) at the viewport's middle (550 + 200).
            var calculatedVerticalOffset = VerticalOffset + offset.Y - (ViewportHeight / 2) + (element.RenderSize.Height / 2) + verticalOffset;
            // Limits the result to the range 0 through ScrollableHeight.
            calculatedVerticalOffset = Math.Max(0, Math.Min(calculatedVerticalOffset, ScrollableHeight));

            var calculatedHorizontalOffset = HorizontalOffset + offset.X - (ViewportWidth / 2) + (element.RenderSize.Width / 2) + horizontalOffset;
            calculatedHorizontalOffset = Math.Max(0, Math.Min(calculatedHorizontalOffset, ScrollableWidth));

            // The animation is cancelled first; otherwise the next rendering frame would keep
            // easing toward the old wheel target and undo this jump.
            CancelOffsetAnimation();
            ScrollToVerticalOffset(calculatedVerticalOffset);
            ScrollToHorizontalOffset(calculatedHorizontalOffset);
        }

        /// <summary>
        /// Scrolls to top.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="horizontalOffset">The horizontal offset.</param>
        /// <param name="verticalOffset">The vertical offset.</param>
        /// <param name="forced">if set to <c>true</c> [forced].</param>
        public void ScrollToTop(FrameworkElement element, double horizontalOffset = 0.0, double verticalOffset = 0.0, bool forced = false)
        {
            if (element == null)
            {
                return;
            }

            if (IsInViewport(element, false) && !forced)
            {
                return;
            }

            var offset = element.TransformToAncestor(this).Transform(new Point(0, 0));
            CancelOffsetAnimation();
            // Aligns the element's top with the viewport top; the horizontal placement below
            // centers the element, as ScrollToCenter does.
            var calculatedVerticalOffset = VerticalOffset + offset.Y + verticalOffset;
            calculatedVerticalOffset = Math.Max(0, Math.Min(calculatedVerticalOffset, ScrollableHeight));

            var calculatedHorizontalOffset = HorizontalOffset + offset.X - (ViewportWidth / 2) + (element.RenderSize.Width / 2) + horizontalOffset;
            calculatedHorizontalOffset = Math.Max(0, Math.Min(calculatedHorizontalOffset, ScrollableWidth));

            ScrollToVerticalOffset(calculatedVerticalOffset);
            ScrollToHorizontalOffset(calculatedHorizontalOffset);
        }

        /// <summary>
        /// Scrolls to bottom.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="horizontalOffset">The horizontal offset.</param>
        /// <param name="verticalOffset">The vertical offset.</param>
        /// <param name="forced">if set to <c>true</c> [forced].</param>
        public void ScrollToBottom(FrameworkElement element, double horizontalOffset = 0.0, double verticalOffset = 0.0, bool forced = false)
        {
            if (element == null)
            {
                return;
            }

            if (IsInViewport(element, false) && !forced)
            {
                return;
            }

            var offset = element.TransformToAncestor(this).Transform(new Point(0, 0));
            CancelOffsetAnimation();
            // With VerticalOffset 200, element top at 500, height 100 and ViewportHeight 400: 200
            // + 500 + 100 - 400 = 400, so the element's bottom (content 800) meets the viewport's
            // bottom (400 + 400).
            var calculatedVerticalOffset = VerticalOffset + offset.Y + element.RenderSize.Height - ViewportHeight + verticalOffset;
            calculatedVerticalOffset = Math.Max(0, Math.Min(calculatedVerticalOffset, ScrollableHeight));

            var calculatedHorizontalOffset = HorizontalOffset + offset.X - (ViewportWidth / 2) + (element.RenderSize.Width / 2) + horizontalOffset;
            calculatedHorizontalOffset = Math.Max(0, Math.Min(calculatedHorizontalOffset, ScrollableWidth));

            ScrollToVerticalOffset(calculatedVerticalOffset);
            ScrollToHorizontalOffset(calculatedHorizontalOffset);
        }

        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            if (ScrollableWidth <= 0 && ScrollableHeight <= 0)
            {
                // If there is no scroll available then the mouse events
                // should go to the parent.
                return null;
            }

            return base.HitTestCore(hitTestParameters);
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new ScrollAreaAutomationPeer(this);
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            // An event already handled by a nested control is left alone, so inner scrollers get
            // the wheel first.
            if (e.Handled)
            {
                return;
            }

            if (!CanMouseWheelScroll)
            {
                return;
            }

            if (MouseWheelScrollOrientation == Orientation.Horizontal)
            {
                e.Handled = TryScrollHorizontally(e);
            }
            else
            {
                // Any modifier key, no vertical room or a zero delta returns without handling,
                // leaving the event to routing and other handlers.
                if (Keyboard.Modifiers != ModifierKeys.None || ScrollableHeight <= 0 || e.Delta == 0)
                {
                    return;
                }

                // No host window means no monitoring service, so the base ScrollViewer's wheel
                // handling is used instead.
                var scrollService = GetScrollMonitoringService();
                if (scrollService == null)
                {
                    base.OnMouseWheel(e);
                    return;
                }

                // False when the wheel cannot move the view, for example another downward notch at
                // the bottom; the event then stays unhandled and can bubble to an outer scroller.
                var hasNext = TryGetNextVerticalTarget(e.Delta, out var newTarget);
                if (!hasNext)
                {
                    // Mouse wheel scroll is unavailable
                    return;
                }

                // Instant and smooth paths both record the new target, so a later notch continues
                // from it.
                var instantScroll = IsInstantScrollRequested(e);
                if (instantScroll)
                {
                    SetOffsetInstantly(newTarget);
                }
                else
                {
                    SetOffsetSmooth(newTarget);
                }

                e.Handled = true;
            }
        }

        protected override void OnScrollChanged(ScrollChangedEventArgs e)
        {
            base.OnScrollChanged(e);

            ApplyBorderFade();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // A key scroll would otherwise be overridden on the next frame by the pending wheel
            // target.
            if (IsNavigationKey(e.Key))
            {
                CancelOffsetAnimation();
            }

            base.OnKeyDown(e);
        }

        protected override void OnManipulationStarting(ManipulationStartingEventArgs e)
        {
            // Touch takes over from any wheel animation before deciding whether to pan.
            CancelOffsetAnimation();

            if (CanPan())
            {
                base.OnManipulationStarting(e);
            }
            else
            {
                if (HasPanningAncestor())
                {
                    // If an ancestor can pan (and scroll), we don't want to cancel the touch,
                    // since our descendant can't scroll (or pan). Otherwise the user would be 
                    // stuck unable to pan the parent. (Note that our scrolling direction is determined by
                    // initial contact only, so he won't be able to scroll this descendant this way -- that's 
                    // the design.)
                    return;
                }

                // Reached only when this control cannot pan in its PanningMode and no ancestor
                // ScrollViewer has panning enabled.
                e.Cancel();

                // Avoid the ScrollViewer panning with mouse when
                // CanContentScroll is set to false, and there is no
                // extension to pan as well.
                e.Handled = true;
            }
        }

        protected override void OnManipulationBoundaryFeedback(ManipulationBoundaryFeedbackEventArgs e)
        {
            // Slight boundary feedback used by Metro applications
            // can cause unwanted sliding effect when users is mouse
            // dragging over the content. We'll simply suppress
            // the boundary feedback event by default.
            e.Handled = true;
        }

        private bool HasPanningAncestor()
        {
            // Looks up the visual ancestors for a ScrollViewer whose PanningMode is not None.
            return this.FindVisualParent<ScrollViewer>(scrollViewer => scrollViewer.PanningMode != PanningMode.None) != null;
        }

        private bool CanPan()
        {
            var horizontal = ScrollableWidth > 0;
            var vertical = ScrollableHeight > 0;

            // Both, HorizontalFirst and VerticalFirst fall to the default arm, which needs room on
            // either axis.
            var result = PanningMode switch
            {
                PanningMode.None => false,
                PanningMode.HorizontalOnly => horizontal,
                PanningMode.VerticalOnly => vertical,
                _ => (horizontal || vertical)
            };

            return result;
        }

        private bool IsInstantScrollRequested(MouseWheelEventArgs e)
        {
            // Turning smoothing off on this control, or a global Disabled animation state, always
            // gives an instant scroll.
            if (!IsSmoothScrollingEnabled || _animationManager.State == AnimationState.Disabled)
            {
                return true;
            }

            // Falls back to Unknown when there is no window service or no source; only touchpad
            // and touchscreen input scroll instantly, while mouse and unknown sources animate.
            var scrollSource = GetScrollMonitoringService()?.GetSource(e)
                               ?? WindowScrollSource.Unknown;

            return scrollSource switch
            {
                WindowScrollSource.Touchpad => true,
                WindowScrollSource.Touchscreen => true,
                _ => false,
            };
        }

        private bool TryGetNextVerticalTarget(int delta, out double newTarget)
        {
            // A positive delta scrolls up. With delta +120, three wheel lines and pixel scrolling,
            // change = -1 × 48 = -48; with CanContentScroll true the unit is items, so -3.
            var change = -delta / 120.0 * GetWheelStepUnits();
            var currentTarget = GetCurrentTargetOffset();
            // Clamped to the range 0 through ScrollableHeight.
            newTarget = (currentTarget + change).Clamp(0, ScrollableHeight);
            // Only when both the target and the actual offset already sit at the clamped value is
            // there nothing to do.
            if (newTarget.NearlyEqual(currentTarget, double.Epsilon)
                && VerticalOffset.NearlyEqual(newTarget, double.Epsilon))
            {
                return false;
            }
            return true;
        }

        private double GetWheelStepUnits()
        {
            var wheelScrollLines = System.Windows.SystemParameters.WheelScrollLines;
            // A negative WheelScrollLines is the system's page-at-a-time setting, so one notch
            // moves a full viewport height.
            if (wheelScrollLines < 0)
            {
                return ViewportHeight;
            }

            return CanContentScroll ? wheelScrollLines : wheelScrollLines * ScrollLineHeight;
        }

        private double GetCurrentTargetOffset()
        {
            // While animating, notches add to the pending target: two quick 48-pixel notches aim
            // 96 below the start, not 48 below the mid-animation position.
            if (_isAnimating)
            {
                return _targetVerticalOffset;
            }

            // An offset within one unit of the last target, as after item-based rounding, keeps
            // the stored target; a larger gap means something else moved the view, so stepping
            // starts from the actual offset.
            if (Math.Abs(VerticalOffset - _targetVerticalOffset) < 1)
            {
                return _targetVerticalOffset;
            }

            return VerticalOffset;
        }

        private WindowScrollMonitoringService GetScrollMonitoringService()
        {
            var hostWindow = Window.GetWindow(this);
            // One monitoring service per host window, obtained through GetInstance.
            return hostWindow != null ? WindowScrollMonitoringService.GetInstance(hostWindow) : null;
        }

        private bool TryScrollHorizontally(MouseWheelEventArgs e)
        {
            if (e.Delta == 0)
            {
                return false;
            }

            // A negative delta (wheel toward the user) scrolls right and a positive one scrolls
            // left; a blocked direction returns false so the event stays unhandled.
            var canScroll = e.Delta < 0 ? CanScrollRight() : CanScrollLeft();
            if (!canScroll)
            {
                return false;
            }

            // Integer division means deltas below 120 give 0, raised to the minimum of 2 lines;
            // 120 gives 2 and 360 gives 3.
            var count = Math.Max(Math.Abs(e.Delta) / 120, 2);
            if (e.Delta < 0)
            {
                Enumerable.Range(0, count).ForEach(arg => LineRight());
            }
            else
            {
                Enumerable.Range(0, count).ForEach(arg => LineLeft());
            }

            return true;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            ApplyBorderFade();
        }

        private void OnIsBorderFadeEnabledChanged()
        {
            ApplyBorderFade();
        }

        private void OnIsSmoothScrollingEnabledChanged()
        {
            // Only disabling matters here; enabling takes effect on the next wheel event.
            if (!IsSmoothScrollingEnabled)
            {
                CancelOffsetAnimation();
            }
        }

        private void OnScrollBarScroll(object sender, ScrollEventArgs e)
        {
            CancelOffsetAnimation();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes from the static CompositionTarget.Rendering event so no per-frame work
            // runs while the control is out of the tree.
            CancelOffsetAnimation();
        }

        private void SetOffsetSmooth(double offset)
        {
            // The target is updated even mid-animation; the running OnRendering loop picks it up
            // on its next frame.
            _targetVerticalOffset = offset;

            if (_isAnimating)
            {
                return;
            }

            _isAnimating = true;
            // Cleared so the first frame of this animation uses InitialFrameDurationSeconds
            // instead of a stale gap.
            _lastRenderingTime = null;
            CompositionTarget.Rendering += OnRendering;
        }

        private void SetOffsetInstantly(double offset)
        {
            // The target is stored before the jump so GetCurrentTargetOffset treats the new
            // position as the last target.
            _targetVerticalOffset = offset;
            CancelOffsetAnimation();
            ScrollToVerticalOffset(offset);
        }

        private void CancelOffsetAnimation()
        {
            // Subscription happens only while the flag is false, so there is at most one
            // OnRendering subscription and this guard makes cancelling repeatable.
            if (!_isAnimating)
            {
                return;
            }

            _isAnimating = false;
            CompositionTarget.Rendering -= OnRendering;
        }

        private void OnRendering(object sender, EventArgs e)
        {
            // Re-clamped every frame because ScrollableHeight can shrink while the animation runs.
            _targetVerticalOffset = _targetVerticalOffset.Clamp(0, ScrollableHeight);

            if (_animationManager.State == AnimationState.Disabled)
            {
                SetOffsetInstantly(_targetVerticalOffset);
                return;
            }

            var isCompleted = Math.Abs(_targetVerticalOffset - VerticalOffset) < SnapDistance;
            if (isCompleted)
            {
                SetOffsetInstantly(_targetVerticalOffset);
                return;
            }

            // WPF passes RenderingEventArgs to Rendering handlers; RenderingTime identifies the
            // frame.
            var currentRenderingTime = ((RenderingEventArgs)e).RenderingTime;
            if (_lastRenderingTime == currentRenderingTime)
            {
                // The [CompositionTarget.Rendering] event may be raised multiple times per frame.
                // For example, some effects need to re-render several times.
                return;
            }

            // A 0.5 s gap since the previous frame counts as 0.1 s; the first frame counts as 1/60
            // s.
            var frameDurationSeconds = _lastRenderingTime is null
                ? InitialFrameDurationSeconds
                : Math.Min((currentRenderingTime - _lastRenderingTime.Value).TotalSeconds, MaxFrameDurationSeconds);

            _lastRenderingTime = currentRenderingTime;

            var distance = _targetVerticalOffset - VerticalOffset;
            // Exponential easing: with a tau of 0.05 s and a 1/60 s frame, progress = 1 -
            // e^(-0.333), about 0.283, so a 100-unit distance moves about 28.3 this frame and
            // leaves about 71.7.
            var progress = 1 - Math.Exp(-frameDurationSeconds / _tauSeconds);
            var adjustment = distance * progress;

            // With a distance of 3 items and an adjustment of 0.5, this becomes a full 1; with a
            // distance of 0.6, the adjustment becomes 0.6.
            if (CanContentScroll && Math.Abs(adjustment) < 1)
            {
                // [ScrollViewer] rounds the scroll offset to a whole number of items.
                // When using item-based scrolling, a tiny adjustment will be
                // immediately rounded away, preventing the [ScrollArea] from reaching its target.
                adjustment = Math.Sign(distance) * Math.Min(1, Math.Abs(distance));
            }

            ScrollToVerticalOffset(VerticalOffset + adjustment);
        }

        #region Border fade

        private void ApplyBorderFade()
        {
            // The fade needs both the template panel and a loaded control; the calls from
            // OnApplyTemplate and OnLoaded cover either order.
            if (!IsLoaded || _fadeLayer == null)
            {
                return;
            }

            // The state returned by ScrollAreaBorderFade.Update for the fade layer becomes the
            // read-only BorderFadeState value.
            SetValue(_borderFadeStatePropertyKey, _borderFade.Update(_fadeLayer));
        }

        #endregion

        #region Metadata

        /// <summary>
        /// The keys listed here cancel a running wheel animation in OnKeyDown before the base class
        /// handles them.
        /// </summary>
        private static bool IsNavigationKey(Key key) =>
            key switch
            {
                Key.PageDown => true,
                Key.PageUp => true,
                Key.Right => true,
                Key.Left => true,
                Key.Down => true,
                Key.Up => true,
                Key.End => true,
                Key.Home => true,
                Key.Space => true,
                _ => false
            };

        #endregion
    }
}
