/*
 * Base for controllers that turn UI actions into statistics events on a UIEventDispatcher. The
 * constructor requires at least one handler and registers each one with the dispatcher in the
 * order given. Each public method then forwards a typed event to the dispatcher.
 */
using System;
using System.Windows;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Statistics
{
  public abstract class UiEventController : IUiEventController
  {
    private readonly UIEventDispatcher _dispatcher;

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

    public void SendPageNavigationStatistic(Type page)
    {
      Guard.ArgumentIsNotNull(page, null, nameof(page));
      // A Type is reduced to its FullName and sent through the string overload, so the dispatcher
      // receives a string as the source rather than an element.
      SendPageNavigationStatistic(page.FullName);
    }

    public void SendPageNavigationStatistic(string page)
    {
      Guard.ArgumentIsNotNull(page, null, nameof(page));
      _dispatcher.HandleEvent(UIEventType.PageNavigation, page);
    }
  }
}
