/*
 * Builds the command behind each link in HTML content. A command from the base TryGetCommands
 * takes priority. Any other link gets a NavigateExternalCommand. Running that command sends a UI
 * event, opens the URL and reports IPM statistics. None of that work happens while the command is
 * being built.
 */
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Visuals.Converters.HtmlConverter;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace NorveVia.UI.Common.HtmlConverter;

public sealed class KisHtmlLinkHandler : HtmlLinkHandlerBase
{
    private readonly IUiEventSender _uiEventSender;
    private readonly IIpmStatisticsService _ipmStatisticsService;
    private readonly UiEventFactory _uiEventFactory;

    public KisHtmlLinkHandler(
        Core.Urls.IOpenUrlServiceBase openUrlService,
        IUiEventSender uiEventSender,
        IIpmStatisticsService ipmStatisticsService,
        UiEventFactory uiEventFactory)
        : base(openUrlService)
    {
        // Each dependency is checked at construction, so the deferred action can use them without
        // null checks.
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
        _ipmStatisticsService = Guard.EnsureArgumentIsNotNull(ipmStatisticsService);
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
    }

    public override ICommand HandleLink(DependencyObject dependencyObject, Func<DependencyObject, Dictionary<string, NorveVia.UI.Core.Visuals.Converters.HtmlConverter.ResourceCommand>> getCommands, string link, string? contentType, string contentId)
    {
        if (TryGetCommands(link, dependencyObject, getCommands, out var command))
        {
            // A command from the base lookup is returned as it is, with no UI event and no
            // statistics.
            return command;
        }
        return new NavigateExternalCommand(() =>
        {
            // The event goes first, built from the element's data context, then the URL opens.
            SendIpmActionEvent(link, dependencyObject);
            OpenUrl(link, contentType);
            // The notification type is fixed at ExpiresSoon for every link handled here, and
            // contentType plays no part in it.
            _ipmStatisticsService.SendStatisticsOnHtmlButtonInteractEvent(contentId, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.LicenseNotificationType.ExpiresSoon);
        });
    }

    private void SendIpmActionEvent(string link, DependencyObject dependencyObject)
    {
        // Nothing is sent if the element has no data context or the factory returns no event.
        var dataContext = DependencyObjectInfoProvider.GetDataContext(dependencyObject);
        if (dataContext != null)
        {
            var uriEvent = _uiEventFactory.CreateIpmActionEvent(link, dataContext);
            if (uriEvent != null)
            {
                _uiEventSender.Send(uriEvent);
            }
        }
    }
}
