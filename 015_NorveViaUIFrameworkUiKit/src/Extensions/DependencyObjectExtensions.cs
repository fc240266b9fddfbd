using System;
using System.Windows;
using System.Windows.Interop;

namespace NorveVia.UI.Framework.UiKit.Extensions
{
    /// <summary>
    /// Runs an action once an element reaches a state: at once when it is in that state already,
    /// else on the event that brings it there, a single time.
    /// </summary>
    public static class DependencyObjectExtensions
    {
        public static void WhenLoaded(this FrameworkElement element, Action action)
        {
            if (element.IsLoaded)
            {
                action();
                return;
            }

            RoutedEventHandler handler = null;
            handler = (_, _) =>
            {
                element.Loaded -= handler;
                action();
            };
            element.Loaded += handler;
        }

        public static void WhenUnloaded(this FrameworkElement element, Action action)
        {
            if (!element.IsLoaded)
            {
                action();
                return;
            }

            RoutedEventHandler handler = null;
            handler = (_, _) =>
            {
                element.Unloaded -= handler;
                action();
            };
            element.Unloaded += handler;
        }

        public static void WhenInitialized(this FrameworkElement element, Action action)
        {
            if (element.IsInitialized)
            {
                action();
                return;
            }

            EventHandler handler = null;
            handler = (_, _) =>
            {
                element.Initialized -= handler;
                action();
            };
            element.Initialized += handler;
        }
    }
}
