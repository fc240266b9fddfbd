using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.TraceTags;
using NorveVia.UI.Framework.Tracing;

namespace NorveVia.UI.Platform.Services.Statistics
{
    /// <summary>
    /// Dispatcher which binds itself to events of the passed <see cref="Window"/>.
    /// Cooperates with registered <see cref="IUIEventHandler"/> to send statistics about UI events.
    /// </summary>
    public sealed class UIEventDispatcher
    {
        /// <summary>
        /// One tracer for all dispatchers, shared with the other statistics classes.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Statistics);

        /// <summary>
        /// Initializes a new instance of the <see cref="UIEventDispatcher"/> class.
        /// </summary>
        /// <param name="dependencyObjectInfoProvider"> Element description provider.</param>
        public UIEventDispatcher(DependencyObjectInfoProvider dependencyObjectInfoProvider)
        {
            // Needed to turn elements into path descriptors used as tags.
            Guard.ArgumentIsNotNull(dependencyObjectInfoProvider, null, nameof(dependencyObjectInfoProvider));
            _dependencyObjectInfoProvider = dependencyObjectInfoProvider;
        }

        /// <summary>
        /// Binds itself to various events of <see cref="Window"/>, which should allow
        /// to catch UI events and update info about element.
        /// </summary>
        public void BindToWindow(Window window)
        {
            Guard.ArgumentIsNotNull(window, null, nameof(window));
            Trace.TraceInformation($"UIEventDispatcher: BindToWindow: {window}");
            // Handlers are never removed, so the window keeps this dispatcher alive and binding
            // the same window twice reports every event twice.
            window.PreviewMouseUp += (o, e) => HandleEvent(UIEventType.Click, e.OriginalSource);
            window.Loaded += (o, e) => HandleEvent(UIEventType.Loaded, e.OriginalSource);
            window.GotFocus += (o, e) => HandleEvent(UIEventType.GotFocus, e.OriginalSource);
            window.LostFocus += (o, e) => HandleEvent(UIEventType.LostFocus, e.OriginalSource);
            window.Unloaded += (o, e) => HandleEvent(UIEventType.Unloaded, e.OriginalSource);
            // These window-level events have no routed OriginalSource, so the window itself is the
            // source.
            window.ContentRendered += (o, e) => HandleEvent(UIEventType.ContentRendered, window);
            window.Initialized += (o, e) => HandleEvent(UIEventType.Initialized, window);
            window.LayoutUpdated += (o, e) => HandleEvent(UIEventType.LayoutUpdated, window);
            window.DataContextChanged += (o, e) => HandleEvent(UIEventType.DataContextChaned, window);
        }

        /// <summary>
        /// Registers <see cref="IUIEventHandler"/> which will be called when UI events bound in <see cref="BindToWindow"/> will fire.
        /// </summary>
        public void RegisterHandler(IUIEventHandler uiEventHandler)
        {
            Guard.ArgumentIsNotNull(uiEventHandler, null, nameof(uiEventHandler));
            // List is not synchronized; register handlers before events start arriving on the UI
            // thread.
            _handlers.Add(uiEventHandler);
        }

        /// <summary>
        /// Calls all <see cref="IUIEventHandler"/>s to handle the event.
        /// Catch all exceptions.
        /// </summary>
        /// <param name="eventType"> Type of statistics event.</param>
        /// <param name="originalSource"> Name of the event source.</param>
        public void HandleEvent(UIEventType eventType, object originalSource)
        {
            // A null source throws here, outside the try, so the exception reaches the caller.
            Guard.ArgumentIsNotNull(originalSource, null, nameof(originalSource));

            try
            {
                string tag;
                switch (originalSource)
                {
                    case DependencyObject obj:
                        // For page navigation the tag is the source's type name, which identifies
                        // the page rather than its position in the tree.
                        tag = eventType == UIEventType.PageNavigation
                            ? originalSource.GetType().FullName
                            : _dependencyObjectInfoProvider.GetElementPathDescriptor(obj);
                        break;
                    // A string source is used as the tag as is, letting callers report events with
                    // no element.
                    case string tagString:
                        tag = tagString;
                        break;
                    default:
                        // Sources that are neither an element nor a string are dropped after
                        // tracing, and no handler sees them.
                        Trace.TraceError($"Could not extract tag for {originalSource} with type: {originalSource.GetType()}");
                        return;
                }

                foreach (IUIEventHandler handler in _handlers)
                {
                    // An exception in one handler skips the remaining handlers for this event.
                    handler.HandleEvent(eventType, originalSource, tag);
                }
            }
            catch (Exception e)
            {
                // We should prevent crash of the application
                CommonExceptionPolicy.ProcessExceptionInView(e);
            }
        }

        #region PrivateFields

        private readonly DependencyObjectInfoProvider _dependencyObjectInfoProvider;
        private readonly IList<IUIEventHandler> _handlers = new List<IUIEventHandler>();

        #endregion
    }
}
