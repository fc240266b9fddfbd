/*
 * Subscribes to a WPF window's events and hands each one to every registered IUIEventHandler,
 * along with a string tag that identifies its source. BindToWindow attaches lambdas that call
 * HandleEvent. For a DependencyObject, HandleEvent builds the tag from the descriptor service's
 * path, or from the type name for PageNavigation; a string source becomes its own tag. Sources of
 * any other type are traced and dropped. Exceptions are passed to CommonExceptionPolicy rather
 * than propagated.
 */
namespace NorveVia.UI.Platform.Services.Statistics
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using NorveVia.UI.Core;
	using NorveVia.UI.Core.Eka;
	using NorveVia.UI.Core.Log;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Framework.UiKit.Diagnostics;

	public sealed class UIEventDispatcher
	{
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Statistics);
		private readonly IVisualTreeDescriptorService _descriptorService;
		/// <summary>
		/// The list is read at each event, so handlers registered after BindToWindow still receive
		/// later events; there is no removal.
		/// </summary>
		private readonly IList<IUIEventHandler> _handlers = new List<IUIEventHandler>();

		public UIEventDispatcher(IVisualTreeDescriptorService descriptorService)
		{
			Guard.ArgumentIsNotNull(descriptorService);

			_descriptorService = descriptorService;
		}

		public void BindToWindow(Window window)
		{
			Guard.ArgumentIsNotNull(window);

			Trace.TraceInformation($"UIEventDispatcher: BindToWindow: {window}");

			// Routed events pass e.OriginalSource, the element that raised them, and a mouse-up is
			// reported as Click. Calling BindToWindow twice on one window adds duplicate
			// subscriptions, so each event is dispatched twice.
			window.PreviewMouseUp += (o, e) => HandleEvent(UIEventType.Click, e.OriginalSource);
			window.Loaded += (o, e) => HandleEvent(UIEventType.Loaded, e.OriginalSource);
			window.GotFocus += (o, e) => HandleEvent(UIEventType.GotFocus, e.OriginalSource);
			window.LostFocus += (o, e) => HandleEvent(UIEventType.LostFocus, e.OriginalSource);
			window.Unloaded += (o, e) => HandleEvent(UIEventType.Unloaded, e.OriginalSource);
			// These events carry no OriginalSource, so the window itself is the source.
			window.ContentRendered += (o, e) => HandleEvent(UIEventType.ContentRendered, window);
			window.Initialized += (o, e) => HandleEvent(UIEventType.Initialized, window);
			window.LayoutUpdated += (o, e) => HandleEvent(UIEventType.LayoutUpdated, window);
			window.DataContextChanged += (o, e) => HandleEvent(UIEventType.DataContextChaned, window);
		}

		public void RegisterHandler(IUIEventHandler uiEventHandler)
		{
			Guard.ArgumentIsNotNull(uiEventHandler);

			_handlers.Add(uiEventHandler);
		}

		public void HandleEvent(UIEventType eventType, object originalSource)
		{
			Guard.ArgumentIsNotNull(originalSource);

			try
			{
				string originalSourceTag;
				switch (originalSource)
				{
					case DependencyObject dependencyObject:
						// For PageNavigation the tag is the source's full type name rather than
						// its visual-tree path.
						originalSourceTag = (eventType == UIEventType.PageNavigation)
							? originalSource.GetType().FullName
							: _descriptorService.GetPathDescriptor(dependencyObject);
						break;
					// A string source lets callers dispatch events that have no visual element,
					// using the string as the tag.
					case string navigation:
						originalSourceTag = navigation;
						break;
					default:
						Trace.TraceError($"Could not extract tag for {originalSource} with type: {originalSource.GetType()}");
						return;
				}

				// Handlers run in registration order; since the catch is outside the loop, a
				// handler that throws stops the remaining handlers for that event.
				foreach (IUIEventHandler handler in _handlers)
				{
					handler.HandleEvent(eventType, originalSource, originalSourceTag);
				}
			}
			catch (Exception exception)
			{
				CommonExceptionPolicy.ProcessExceptionInView(exception);
			}
		}
	}
}
