/*
 * Registers a set of UI event handlers with a shared dispatcher and forwards click and
 * page-navigation notifications to it, each tagged with its UIEventType. The constructor must
 * finish registering every handler before any Send call or BindToWindow reaches the dispatcher.
 * Navigation can be reported as an element, a Type or a string, and all three forms end in the
 * same dispatcher call.
 */
#region using

using System;
using System.Windows;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;

#endregion

namespace NorveVia.UI.Platform.Services.Statistics
{
    public abstract class UiEventController: IUiEventController
    {
        private readonly UIEventDispatcher _dispatcher;

        /// <summary>
        /// At least one handler is required. The handlers are registered on the dispatcher in array
        /// order, once per array entry, so a handler listed twice is registered twice.
        /// </summary>
        protected UiEventController(UIEventDispatcher dispatcher, params IUIEventHandler[] handlers)
        {
            Guard.ArgumentIsNotNull(dispatcher, null, nameof(dispatcher));
            Guard.ArgumentCollectionIsNotNullOrEmpty(handlers, null, nameof(handlers));

            _dispatcher = dispatcher;
            Array.ForEach(handlers, _dispatcher.RegisterHandler);
        }

        public void BindToWindow(Window window)
        {
            Guard.ArgumentIsNotNull(window, null, nameof(window));

            _dispatcher.BindToWindow(window);
        }

        /// <summary>
        /// The element goes to the dispatcher as given, with no null guard in this method.
        /// </summary>
        public void SendClickStatistic(DependencyObject obj)
        {
            _dispatcher.HandleEvent(UIEventType.Click, obj);
        }

        public void SendPageNavigationStatistic(FrameworkElement page)
        {
            Guard.ArgumentIsNotNull(page, null, nameof(page));

            _dispatcher.HandleEvent(UIEventType.PageNavigation, page);
        }

        public void SendPageBackNavigationStatistic(FrameworkElement page)
        {
            Guard.ArgumentIsNotNull(page, null, nameof(page));

            _dispatcher.HandleEvent(UIEventType.PageBackNavigation, page);
        }

        /// <summary>
        /// A Type is reduced to its FullName and routed through the string overload, so the
        /// dispatcher receives a string payload rather than the Type or an element.
        /// </summary>
        public void SendPageNavigationStatistic(Type page)
        {
            Guard.ArgumentIsNotNull(page, null, nameof(page));

            SendPageNavigationStatistic(page.FullName);
        }

        public void SendPageNavigationStatistic(string page)
        {
            Guard.ArgumentIsNotNull(page, null, nameof(page));

            _dispatcher.HandleEvent(UIEventType.PageNavigation, page);
        }
    }
}
