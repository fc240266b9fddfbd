/*
 * Passes the statistics sender, serializer, event factory, event sender, info provider and
 * session-id logic unchanged to UiEventStatisticsHandler and adds no behavior of its own.
 */
namespace NorveVia.UI.Platform.Services.Statistics;

using System;
using NorveVia.UI.Common.Statistic;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Core.Visuals.Statistic;

public class KisUIStatisticsHandler : UiEventStatisticsHandler
{
    public KisUIStatisticsHandler
    (
        DeferredUiStatisticSender sender,
        IStructSerializer structSerializer,
        UiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        DependencyObjectInfoProvider dependencyObjectInfoProvider,
        Lazy<ISessionIdLogic> sessionIdLogic
    )
        : base
        (
            sender,
            structSerializer,
            uiEventFactory,
            uiEventSender,
            dependencyObjectInfoProvider,
            sessionIdLogic
        )
    {
    }
}
