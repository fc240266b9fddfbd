using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace NorveVia.UI.Framework.UiKit.Services
{
    public static class TraverseService
    {
        /// <summary>
        /// The parents of element, nearest first. Each step takes the parent that getParent gives
        /// when it gives one; otherwise the visual parent (with VisualTraverse), and failing that
        /// the logical parent (with LogicalTraverse). With VisitDependencyObject the element itself
        /// comes first.
        /// </summary>
        public static IEnumerable<DependencyObject> TraverseParents(
            this DependencyObject element,
            Func<DependencyObject, DependencyObject> getParent = null,
            TraverseParentOptions options = TraverseParentOptions.LogicalTraverse | TraverseParentOptions.VisualTraverse)
        {
            if (element == null)
            {
                yield break;
            }

            if (options.HasFlag(TraverseParentOptions.VisitDependencyObject))
            {
                yield return element;
            }

            for (var current = GetParent(element, getParent, options); current != null; current = GetParent(current, getParent, options))
            {
                yield return current;
            }
        }

        private static DependencyObject GetParent(DependencyObject element, Func<DependencyObject, DependencyObject> getParent, TraverseParentOptions options)
        {
            var parent = getParent?.Invoke(element);
            if (parent != null)
            {
                return parent;
            }

            if (options.HasFlag(TraverseParentOptions.VisualTraverse) && (element is Visual || element is Visual3D))
            {
                parent = VisualTreeHelper.GetParent(element);
            }

            if (parent == null && options.HasFlag(TraverseParentOptions.LogicalTraverse))
            {
                parent = LogicalTreeHelper.GetParent(element);
            }

            return parent;
        }
    }
}
