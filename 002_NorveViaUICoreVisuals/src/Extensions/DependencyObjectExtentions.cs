/*
 * Walks upward from a dependency object to the topmost ancestor it can reach, and re-exposes
 * UiKit's descendant search under this namespace. At each step the parent search tries the visual
 * parent first and falls back to the logical parent.
 */
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Core.Visuals.Extensions
{
    public static class DependencyObjectExtentions
    {
        /// <summary>
        /// The descendants of type <typeparamref name="T"/> as the UiKit's visual tree extensions give them,
        /// for code that imports this namespace.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<T> FindVisualChildren<T>(this DependencyObject element, bool includeSelf)
            where T : DependencyObject =>
            VisualTreeExtensions.FindVisualChildren<T>(element, includeSelf);

        /// <summary>
        /// Returns the object itself when it has neither kind of parent; a null argument is
        /// rejected before the walk starts.
        /// </summary>
        public static DependencyObject FindRootParent(this DependencyObject dependencyObject)
        {
            dependencyObject.ArgumentIsNotNull(nameof(dependencyObject));

            var parent = dependencyObject;
            while (parent != null)
            {
                // Taking the logical parent only when no visual parent exists lets the walk cross
                // elements that are in a logical tree but not a visual one; a null from both ends
                // the loop.
                var next = parent.TraverseVisualParents(null).FirstOrDefault() ?? parent.TraverseLogicalParents(null).FirstOrDefault();
                if (next == null)
                {
                    break;
                }
                parent = next;
            }
            return parent;
        }
    }
}
