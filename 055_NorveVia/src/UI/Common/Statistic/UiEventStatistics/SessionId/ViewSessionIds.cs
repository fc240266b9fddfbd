using System;
using System.Linq;
using System.Windows;
using JetBrains.Annotations;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.SessionId;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Tracing;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Traversal;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    /// <summary>
    /// Provides access to attached property <see cref="SessionIdsProperty"/>.
    /// </summary>
    public static class ViewSessionIds
    {
        #region PublicFields

        /// <summary>
        /// Attached property.
        /// </summary>
        public static readonly DependencyProperty SessionIdsProperty = DependencyProperty.RegisterAttached(
            "SessionIds",
            typeof(SessionIds),
            typeof(ViewSessionIds),
            // ReSharper disable once MemberCanBePrivate.Global
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        #endregion

        #region PrivateFields

        /// <summary>
        /// Shared by every lookup; warnings below go through it, so a missing id on a deep element
        /// logs once per parent walked.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.UiEventStatistics, nameof(ViewSessionIds));

        #endregion

        #region PublicMethods

        /// <summary>
        /// Tries to get <see cref="SessionIds"/> value for the element.
        /// </summary>
        /// <param name="frameworkElement">Functional element that must have <see cref="SessionIds"/>.</param>
        /// <param name="searchInParents">Indicator of whether you need to look for <see cref="SessionIds"/> in visual tree parents.</param>
        /// <exception cref="InvalidOperationException">Thrown in case if <see cref="DependencyProperty"/> requested for <see cref="DependencyObject"/> that is not supported.</exception>
        public static (SessionIds sessionIds, Window window) Get([NotNull] DependencyObject frameworkElement, bool searchInParents)
        {
            // The property inherits, so an element with no local value still reads the nearest
            // ancestor's value in the logical tree; null means no ancestor set it either.
            var eventViewId = (SessionIds) frameworkElement.GetValue(SessionIdsProperty);
            // Taken before any parent walk and returned with the ids found up the tree, so the
            // window is always the one of the element passed in.
            var window = Window.GetWindow(frameworkElement);
            if (eventViewId == null && searchInParents)
            {
                Tracer.TraceWarning($"SessionIds for {frameworkElement} weren't found");
                // Only the nearest visual parent is taken; recursion walks one step per call until
                // a value or the root is reached, so depth equals the number of visual ancestors
                // without ids.
                DependencyObject foundParent = frameworkElement.TraverseVisualParents().FirstOrDefault();
                if (foundParent is not null)
                {
                    Tracer.TraceWarning($"Check sessionIds for parent element: {foundParent}");
                    // searchInParents stays true, so the walk keeps going up until a value is
                    // found or no parent remains.
                    return (Get(foundParent, searchInParents).sessionIds, window);
                }

                Tracer.TraceWarning($"Parent element wasn't found, return window: {window}");
                // Here eventViewId is always null; callers must accept a null id paired with a
                // possibly null window.
                return (eventViewId, window);
            }

            return (eventViewId, window);
        }

        /// <summary>
        /// Sets <see cref="SessionIds"/> value for the element.
        /// </summary>
        /// <param name="frameworkElement">Functional element.</param>
        /// <param name="sessionIds"><see cref="SessionIds"/> value.</param>
        /// <exception cref="InvalidOperationException">Thrown in case if <see cref="DependencyProperty"/> requested for <see cref="DependencyObject"/> that is not supported.</exception>
        public static void Set([NotNull] DependencyObject frameworkElement, [NotNull] SessionIds sessionIds)
        {
            // A local value overrides the inherited one for this element and, through inheritance,
            // for its descendants that set none.
            frameworkElement.SetValue(SessionIdsProperty, sessionIds);
        }

        /// <summary>
        /// Determines whether the specified dependency object's SessionIds property was
        /// set in the current control, through a XAML attribute or in code.
        /// </summary>
        /// <param name="obj">The dependency object to check.</param>
        /// <returns>
        /// Whether the SessionIds property was set on the dependency object
        /// in the control.
        /// </returns>
        public static bool HasLocalValueInControl([NotNull] DependencyObject obj)
        {
            // Reports only where the effective value came from; an inherited value yields
            // Inherited, not Local, so this returns false for it.
            var valueSource = DependencyPropertyHelper.GetValueSource(obj, SessionIdsProperty);
            return valueSource.BaseValueSource == BaseValueSource.Local;
        }

        #endregion
    }
}
