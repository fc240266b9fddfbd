/*
 * Keeps UI-event session ids on WPF elements through an inheritable attached property, so a value
 * set on one element is seen by its descendants. Get reads the value together with the owning
 * window and can climb visual parents when nothing is found. WindowClickId stores an optional Guid
 * on a Window.
 */
using System;
using System.Linq;
using System.Windows;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.SessionId;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    public static class ViewSessionIds
    {
        /// <summary>
        /// Inherits lets descendants pick up a value set higher in the tree; the default is null.
        /// </summary>
        public static readonly DependencyProperty SessionIdsProperty = DependencyProperty.RegisterAttached(
            "SessionIds", typeof(SessionIds), typeof(ViewSessionIds),
            new FrameworkPropertyMetadata((SessionIds)null, FrameworkPropertyMetadataOptions.Inherits));

        public static (SessionIds? sessionIds, Window? window) Get(DependencyObject frameworkElement, bool searchInParents)
        {
            SessionIds? sessionIds = (SessionIds?)frameworkElement.GetValue(SessionIdsProperty);

            // The window always comes from the element passed in, even when the ids come from a
            // parent.
            Window? window = Window.GetWindow(frameworkElement);

            if (sessionIds == null && searchInParents)
            {
                Tracer.TraceWarning($"SessionIds for {frameworkElement} weren't found");

                // Climbs one parent per call and recurses until ids are found or no parent is
                // left, logging a warning at each step; only the ids from the recursive result are
                // used.
                DependencyObject? parentElement = frameworkElement.TraverseVisualParents().FirstOrDefault();
                if (parentElement != null)
                {
                    Tracer.TraceWarning($"Check sessionIds for parent element: {parentElement}");
                    return (Get(parentElement, searchInParents).sessionIds, window);
                }
                
                // With no parent left, falls through and returns (null, window).
                Tracer.TraceWarning($"Parent element wasn't found, return window: {window}");
                
            }

            return (sessionIds, window);
        }
        
        public static void Set(DependencyObject frameworkElement, SessionIds sessionIds)
        {
            frameworkElement.SetValue(SessionIdsProperty, sessionIds);
        }

        public static bool HasLocalValueInControl(DependencyObject obj)
        {
            // True only for a value set directly on this element, not for an inherited or default
            // one.
            BaseValueSource result = DependencyPropertyHelper.GetValueSource(obj, SessionIdsProperty).BaseValueSource;
            return result == BaseValueSource.Local;
        }

        private static readonly ComponentTracer Tracer =
            ComponentTracer.Get(CoreTraceComponents.UiEventStatistics, nameof(ViewSessionIds));
    }

    public static class WindowClickId
    {
        /// <summary>
        /// Registered with Window as owner, not as an attached property; the default is null.
        /// </summary>
        public static readonly DependencyProperty ClickIdProperty = DependencyProperty.Register(
            "ClickId", typeof(Guid?), typeof(Window),
            new PropertyMetadata(null));

        public static Guid? Get(Window? window)
        {
            // A null window yields null, and Set likewise ignores a null window.
            return window == null ? null : (Guid?)window.GetValue(ClickIdProperty);
        }

        public static void Set(Window? window, Guid clickId)
        {
            if (window is null) return;
            window.SetValue(ClickIdProperty, clickId);
        }
    }
}
