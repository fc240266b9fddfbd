/*
 * Declares a controller that sends shown-advice statistics for a command source and content Guid,
 * returning a bool, and can clear its sent-statistics collection.
 */
using System;

using NorveVia.Kis.UI.NotificationCenter.Service;

namespace NorveVia.Platform.UI.NotificationCenter.Service.Interfaces
{
    public interface IIpmAdviceShownStatisticsSenderController
    {
        void ClearSentStatisticsCollection();
        bool SendIpmAdviceShownStatistics( NotificationCommandSource commandSource, Guid contentId );
    }
}
