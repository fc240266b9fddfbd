/*
 * Finds a control of a given type under an element, retrying while it may still be loading, and
 * then runs a caller's action on it. The scroll helper builds on that search: its own callback
 * gets the found element, runs the caller's action and then scrolls the element into view inside a
 * ScrollArea. A separate helper centers an element vertically inside its nearest ScrollViewer.
 * Progress and failures of scrolling are written to Trace.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Core.Visuals.Extensions
{
    public static class FrameworkElementExtensions
    {
        /// <summary>
        /// The action is always invoked exactly once: with the found control, or with null after
        /// the search has failed eleven times, so callers must handle null.
        /// </summary>
        public static void WaitControlAndDoAction<TControl>(this FrameworkElement frameworkElement, Action<TControl> action, Func<TControl, bool> predicate = null) where TControl : FrameworkElement
        {
            //retry searching the control if it's not found, usually it's needed when a control is lazily loaded
            void FindTargetViewAndDoAction(int count)
            {
                // Each attempt is handed to Executers.InUiAsync, because WPF only lets the UI
                // thread read the visual tree.
                Executers.InUiAsync((Action)(() =>
                {
                    TControl targetView = predicate == null
                        ? frameworkElement.FindVisualChild<TControl>()
                        : frameworkElement.FindVisualChild<TControl>(predicate);
                    if (targetView == null)
                    {
                        // Attempts numbered 0 to 9 schedule another try and attempt 10 gives up,
                        // so there are at most eleven searches, about a second apart.
                        if (count < 10)
                        {
                            //slow down for 1 sec each search try
                            Task.Factory.StartNew(() =>
                            {
                                // The wait runs in its own task and the retry in its continuation,
                                // so the UI callback returns without sleeping.
                                Thread.Sleep(1000);
                            }).ContinueWith(_ =>
                            {
                                FindTargetViewAndDoAction(++count);
                            });
                        }
                        else
                        {
                            // targetView is null here, so the action learns that the search ran
                            // out of tries.
                            action?.Invoke(targetView);
                        }
                    }
                    else
                    {
                        action?.Invoke(targetView);
                    }

                }));
            }
            FindTargetViewAndDoAction(0);
        }

        /// <summary>
        /// The search and its retries come from WaitControlAndDoAction; the scroll itself is queued
        /// separately at scrollingPriority, ContextIdle by default.
        /// </summary>
        public static void ScrollToElementAndDoAction<TElement>(this FrameworkElement parentElement, Action<TElement> action = null, Func<TElement, bool> predicate = null, DispatcherPriority scrollingPriority = DispatcherPriority.ContextIdle, bool forced = false, bool scrollToCenter = true)
            where TElement : FrameworkElement
        {
            var elementName = typeof(TElement).FullName;
            TraceInformation<TElement>($"Scrolling to element {elementName}");
            parentElement.WaitControlAndDoAction((TElement view) =>
            {
                // Null means every search attempt failed.
                if (view == null)
                {
                    TraceWarning<TElement>($"Scrolling to element {elementName} failed. Element not found");
                }
                else
                {
                    // The caller's action runs before the scroll is queued, so it sees the element
                    // in its unscrolled position.
                    action?.Invoke(view);

                    Executers.InUiAsync(() =>
                    {
                        // Prefers the nearest ScrollArea ancestor that can actually scroll, with
                        // positive scrollable height or width, and otherwise falls back to the
                        // nearest ScrollArea of any kind.
                        var scrollArea =
                        view.FindVisualParent<ScrollArea>(s => s.ScrollableHeight > 0 || s.ScrollableWidth > 0) ??
                        view.FindVisualParent<ScrollArea>();
                        if (scrollArea != null)
                        {
                            if (scrollToCenter)
                            {
                                scrollArea.ScrollToCenter(view, forced: forced);
                            }
                            else
                            {
                                scrollArea.ScrollToTop(view, forced: forced);
                            }
                            TraceInformation<TElement>($"Scrolled to element {elementName}");
                        }
                        else
                        {
                            TraceWarning<TElement>(
                                $"Scrolling to element {elementName} failed. Couldn't locate ScrollArea on the target page.");
                        }
                    }, scrollingPriority);
                }
            }, predicate);
        }

        /// <summary>
        /// Scrolls only vertically and does nothing when the element has no ScrollViewer ancestor.
        /// </summary>
        public static void BringIntoCenterView(this FrameworkElement view)
        {
            var scrollViewer = view.FindVisualParent<ScrollViewer>();

            if (scrollViewer is null)
            {
                return;
            }

            // Mapping the element's origin into the viewer's coordinates gives its top relative to
            // the viewer's visible area.
            GeneralTransform transform = view.TransformToVisual(scrollViewer);
            Point controlInScroll = transform.Transform(new Point(0, 0));

            // Example: offset 100, element top 50 within the viewer, height 40, viewport 200 gives 70,
            // which places the element's midpoint at the viewport's center.
            double neededOffsetY = scrollViewer.VerticalOffset + controlInScroll.Y + view.ActualHeight / 2 - scrollViewer.ViewportHeight / 2;

            scrollViewer.ScrollToVerticalOffset(neededOffsetY);
        }

        /// <summary>
        /// Messages are prefixed with "ScrollToElement" and a tab so they can be filtered in trace
        /// output.
        /// </summary>
        private static void TraceInformation<TElement>(string message)
            where TElement : FrameworkElement
        {
            Trace.TraceInformation($"ScrollToElement\t{message}");
        }

        private static void TraceWarning<TElement>(string message)
            where TElement : FrameworkElement
        {
            Trace.TraceWarning($"ScrollToElement\t{message}");
        }
    }
}
