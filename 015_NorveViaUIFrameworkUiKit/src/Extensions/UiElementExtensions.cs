/*
 * Connects an action to a UI element's visibility by passing EventSubscriber.OnceOrNow a
 * visibility predicate and delegates that add and remove an IsVisibleChanged handler.
 */
using NorveVia.UI.Framework.Services.Internals;
using System;
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Extensions
{
    public static class UiElementExtensions
    {
        public static void WhenVisible(this UIElement uIElement, Action action)
        {
            // The static lambda cannot capture uIElement, so it reads the element it is given.
            Func<UIElement, bool> isVisible = static a => a.IsVisible;
            // Both lambdas capture uIElement, so a handler is added to and removed from the same
            // element.
            Action<DependencyPropertyChangedEventHandler> subscribe = eh => uIElement.IsVisibleChanged += eh;
            Action<DependencyPropertyChangedEventHandler> unsubscribe = eh => uIElement.IsVisibleChanged -= eh;

            EventSubscriber.OnceOrNow(uIElement, isVisible, subscribe, unsubscribe, action);
        }

        public static void WhenInvisible(this UIElement uIElement, Action action)
        {
            // The predicate is negated; the rest matches WhenVisible.
            Func<UIElement, bool> isVisible = static a => !a.IsVisible;
            Action<DependencyPropertyChangedEventHandler> subscribe = eh => uIElement.IsVisibleChanged += eh;
            Action<DependencyPropertyChangedEventHandler> unsubscribe = eh => uIElement.IsVisibleChanged -= eh;

            EventSubscriber.OnceOrNow(uIElement, isVisible, subscribe, unsubscribe, action);
        }
    }
}
