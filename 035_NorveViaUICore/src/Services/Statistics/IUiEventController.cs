/*
 * Sends UI statistics: binds to a window, reports clicks, and page navigation by element, type or
 * name, plus back navigation by element.
 */
using System.Windows;

namespace NorveVia.UI.Core.Services.Statistics;

public interface IUiEventController
{
    void BindToWindow(Window window);

    void SendClickStatistic(DependencyObject obj);

    void SendPageNavigationStatistic(FrameworkElement page);

    void SendPageBackNavigationStatistic(FrameworkElement page);

    void SendPageNavigationStatistic(System.Type page);

    void SendPageNavigationStatistic(string page);
}
