/*
 * Code-behind for the dump view that, on each Loaded event, sends a page-navigation statistic. The
 * statistic is named by the control's full type name in brackets and goes through a controller
 * fetched from the service locator.
 */
using System.Windows;
using System.Windows.Controls;

using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kart.UI.Requests.View;

public sealed partial class DumpRequestView : UserControl
{
    private readonly IUiEventController _uiEventController;

    public DumpRequestView()
    {
        InitializeComponent();
        _uiEventController = ServiceLocator.GetService<IUiEventController>().EnsureArgumentIsNotNull();
        Loaded += (_, _) => _uiEventController.SendPageNavigationStatistic($"[{GetType().FullName}]");
    }
}
