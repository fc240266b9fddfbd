using System;
using System.Windows;

namespace NorveVia.UI.Core.Wpf
{
    /// <summary>
    /// Runs an action on a view and on its DataContext (the view model), for whichever of the two
    /// implements the interface the action is written for.
    /// </summary>
    public static class FrameworkElementActionExecutor
    {
        /// <summary>
        /// The element first, then its DataContext when that is another object; each only if it is a <typeparamref name="T"/>.
        /// </summary>
        public static void DoActionWithElementAndContext<T>(this object element, Action<T> action)
        {
            Guard.ArgumentIsNotNull(action);

            if (element is T elementAsT)
            {
                action(elementAsT);
            }

            var context = GetDataContext(element);
            if (context is T contextAsT && !ReferenceEquals(context, element))
            {
                action(contextAsT);
            }
        }

        /// <summary>
        /// The element when it is a <typeparamref name="T"/>, else its DataContext when that is; else <paramref name="otherwise"/>.
        /// </summary>
        public static void DoActionWithElementOrContext<T>(this object element, Action<T> action, Action otherwise = null)
        {
            Guard.ArgumentIsNotNull(action);

            if (TryGetElementOrContext(element, out T target))
            {
                action(target);
            }
            else
            {
                otherwise?.Invoke();
            }
        }

        /// <summary>
        /// The value that <paramref name="getValue"/> takes from the element or else its DataContext; default when neither is a <typeparamref name="T"/>.
        /// </summary>
        public static TResult GetValueFromElementOrContext<T, TResult>(this object element, Func<T, TResult> getValue)
        {
            Guard.ArgumentIsNotNull(getValue);

            return TryGetElementOrContext(element, out T target) ? getValue(target) : default;
        }

        /// <summary>
        /// The value that <paramref name="getValue"/> takes from the element or else its DataContext; null when neither is a <typeparamref name="T"/>.
        /// </summary>
        public static TResult? GetNullableValueFromElementOrContext<T, TResult>(this object element, Func<T, TResult> getValue)
            where TResult : struct
        {
            Guard.ArgumentIsNotNull(getValue);

            return TryGetElementOrContext(element, out T target) ? getValue(target) : null;
        }

        private static bool TryGetElementOrContext<T>(object element, out T target)
        {
            if (element is T elementAsT)
            {
                target = elementAsT;
                return true;
            }

            if (GetDataContext(element) is T contextAsT)
            {
                target = contextAsT;
                return true;
            }

            target = default;
            return false;
        }

        private static object GetDataContext(object element) => element switch
        {
            FrameworkElement frameworkElement => frameworkElement.DataContext,
            FrameworkContentElement frameworkContentElement => frameworkContentElement.DataContext,
            _ => null
        };
    }
}
