/*
 * Satisfies the UI event controller interface with empty methods, so window binding, click and
 * page-navigation statistics calls are accepted but nothing is recorded.
 */
using NorveVia.UI.Core.Services.Statistics;
using System;
using System.Windows;

namespace NorveVia.UI.Core.Services;

public sealed class UiEventControllerStub : IUiEventController
{
  public void BindToWindow(Window window) { }
  public void SendClickStatistic(DependencyObject obj) { }
  public void SendPageBackNavigationStatistic(FrameworkElement page) { }
  public void SendPageNavigationStatistic(FrameworkElement page) { }
  public void SendPageNavigationStatistic(Type page) { }
  public void SendPageNavigationStatistic(string page) { }
}
