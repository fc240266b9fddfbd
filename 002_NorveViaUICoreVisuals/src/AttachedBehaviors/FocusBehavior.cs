/*
 * Lets XAML move logical focus to an element through two attached bool properties: FocusOnLoad
 * focuses the element each time it raises Loaded, and IsSetFocusRequested focuses it when the
 * value turns true. Both paths end in Focus. Focus queues the work on the UI thread at Input
 * dispatcher priority and drops it if the element unloads before the work runs or has no hosting
 * Window.
 */
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    public class FocusBehavior
    {
        public static bool GetFocusOnLoad(DependencyObject obj)
        {
            return (bool)obj.GetValue(FocusOnLoadProperty);
        }

        public static void SetFocusOnLoad(DependencyObject obj, bool value)
        {
            obj.SetValue(FocusOnLoadProperty, value);
        }

        /// <summary>
        /// Turning this true hooks Loaded, so only later Loaded events focus the element; an
        /// element that is already loaded is not focused until it loads again. Targets that are not
        /// FrameworkElements are ignored.
        /// </summary>
        public static readonly DependencyProperty FocusOnLoadProperty =
            DependencyProperty.RegisterAttached("FocusOnLoad", typeof(bool), typeof(FocusBehavior),
                new PropertyMetadata(false, OnFocusOnLoadChanged));

        private static void OnFocusOnLoadChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var willFocus = (bool)e.NewValue;
            if (d is FrameworkElement frameworkElement)
            {
                if (willFocus)
                {
                    frameworkElement.Loaded += TryFocusOnLoaded;
                }
                else
                {
                    frameworkElement.Loaded -= TryFocusOnLoaded;
                }
            }
        }

        /// <summary>
        /// Public so it can be attached as a Loaded handler; senders that are not FrameworkElements
        /// are ignored.
        /// </summary>
        public static void TryFocusOnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement frameworkElement)
            {
                Focus(frameworkElement);
            }
        }

        public static bool GetIsSetFocusRequested(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsSetFocusRequestedProperty);
        }

        public static void SetIsSetFocusRequested(DependencyObject obj, bool value)
        {
            obj.SetValue(IsSetFocusRequestedProperty, value);
        }

        /// <summary>
        /// The callback runs only when the value changes, so to request focus again the property
        /// must go back to false before it is set to true; setting false does nothing else.
        /// </summary>
        public static readonly DependencyProperty IsSetFocusRequestedProperty =
            DependencyProperty.RegisterAttached("IsSetFocusRequested", typeof(bool), typeof(FocusBehavior),
                new PropertyMetadata(false, OnIsSetFocusRequestedChanged));

        private static void OnIsSetFocusRequestedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var isSetFocusRequested = (bool)e.NewValue;
            if (d is FrameworkElement frameworkElement && isSetFocusRequested)
            {
                Focus(frameworkElement);
            }
        }

        private static void Focus(FrameworkElement frameworkElement)
        {
            // Both lambdas capture this flag, which records whether Unloaded fired between queuing
            // and running the focus action; the handler removes itself after the first event.
            var isUnloaded = false;
            RoutedEventHandler onUnloaded = null;
            onUnloaded = (o, args) =>
            {
                isUnloaded = true;
                frameworkElement.Unloaded -= onUnloaded;
            };
            frameworkElement.Unloaded += onUnloaded;

            Executers.ExecuteInUiThreadAsync(() =>
            {
                frameworkElement.Unloaded -= onUnloaded;
                if (isUnloaded)
                {
                    return;
                }

                var window = Window.GetWindow(frameworkElement);
                if (window == null)
                {
                    return;
                }
                FocusManager.SetFocusedElement(window, frameworkElement);
            }, System.Windows.Threading.DispatcherPriority.Input);
        }
    }
}
