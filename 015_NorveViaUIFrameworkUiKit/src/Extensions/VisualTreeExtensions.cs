using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using NorveVia.UI.Framework.UiKit.Services;

namespace NorveVia.UI.Framework.UiKit.Extensions
{
    /// <summary>
    /// Searches up and down the visual tree.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The window that holds the element, or null.
        /// </summary>
        public static Window GetWindow(this DependencyObject element) => Window.GetWindow(element);

        /// <summary>
        /// The nearest ancestor of type <typeparamref name="T"/> (that matches <paramref name="predicate"/>), or null.
        /// </summary>
        public static T FindVisualParent<T>(this DependencyObject element, Func<T, bool> predicate = null)
            where T : DependencyObject =>
            element.FindVisualParents<T>().FirstOrDefault(parent => predicate == null || predicate(parent));

        /// <summary>
        /// The ancestors of type <typeparamref name="T"/>, nearest first. Elements outside the visual tree (such as
        /// text inlines) are followed up through their logical parents.
        /// </summary>
        public static IEnumerable<T> FindVisualParents<T>(this DependencyObject element)
            where T : DependencyObject
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            for (var parent = GetParent(element); parent != null; parent = GetParent(parent))
            {
                if (parent is T match)
                {
                    yield return match;
                }
            }
        }

        /// <summary>
        /// The nearest descendant of type <typeparamref name="T"/> (that matches <paramref name="predicate"/>), or null.
        /// </summary>
        public static T FindVisualChild<T>(this DependencyObject element, Func<T, bool> predicate = null)
            where T : DependencyObject =>
            element.FindVisualChildren(predicate).FirstOrDefault();

        /// <summary>
        /// The descendants of type <typeparamref name="T"/> (that match <paramref name="predicate"/>), nearest first.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject element, Func<T, bool> predicate = null)
            where T : DependencyObject =>
            Descendants(element).OfType<T>().Where(child => predicate == null || predicate(child));

        /// <summary>
        /// The descendants of type <typeparamref name="T"/>, nearest first; with <paramref name="includeSelf"/>, the
        /// element itself first when it is one.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject element, bool includeSelf)
            where T : DependencyObject
        {
            var found = element.FindVisualChildren<T>();
            return includeSelf && element is T self ? new[] { self }.Concat(found) : found;
        }

        /// <summary>
        /// The descendants that match <paramref name="predicate"/> (all of them without one), nearest first.
        /// </summary>
        public static IEnumerable<DependencyObject> TraverseVisualChildren(this DependencyObject element, Func<DependencyObject, bool> predicate = null) =>
            Descendants(element).Where(child => predicate == null || predicate(child));

        /// <summary>
        /// The visual parents, nearest first; <paramref name="getParent"/>, when it gives a parent, is taken first.
        /// </summary>
        public static IEnumerable<DependencyObject> TraverseVisualParents(this DependencyObject element, Func<DependencyObject, DependencyObject> getParent = null) =>
            element.TraverseParents(getParent, TraverseParentOptions.VisualTraverse);

        /// <summary>
        /// Whether <paramref name="parent"/> is one of the element's visual parents.
        /// </summary>
        public static bool HasVisualParent(this DependencyObject element, DependencyObject parent) =>
            element.TraverseVisualParents().Contains(parent);

        /// <summary>
        /// The logical parents, nearest first; <paramref name="getParent"/>, when it gives a parent, is taken first.
        /// </summary>
        public static IEnumerable<DependencyObject> TraverseLogicalParents(this DependencyObject element, Func<DependencyObject, DependencyObject> getParent = null) =>
            element.TraverseParents(getParent, TraverseParentOptions.LogicalTraverse);

        private static IEnumerable<DependencyObject> Descendants(DependencyObject element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            var pending = new Queue<DependencyObject>();
            pending.Enqueue(element);
            while (pending.Count > 0)
            {
                var current = pending.Dequeue();
                if (!(current is Visual || current is Visual3D))
                {
                    continue;
                }

                var count = VisualTreeHelper.GetChildrenCount(current);
                for (var i = 0; i < count; i++)
                {
                    var child = VisualTreeHelper.GetChild(current, i);
                    yield return child;
                    pending.Enqueue(child);
                }
            }
        }

        private static DependencyObject GetParent(DependencyObject element) =>
            element is Visual || element is Visual3D
                ? VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element)
                : LogicalTreeHelper.GetParent(element);
    }
}
