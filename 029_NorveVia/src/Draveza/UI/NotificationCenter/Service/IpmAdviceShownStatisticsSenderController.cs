/*
 * Sends a shown event for an IPM recommendation at most once per pair of content id and command
 * source, until the record is cleared. The pairs already sent are kept in a concurrent set that
 * both methods share.
 */
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Platform.UI.NotificationCenter.Service.Interfaces;
using NorveVia.UI.Common.Collections;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using System;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    public sealed class IpmAdviceShownStatisticsSenderController : IIpmAdviceShownStatisticsSenderController
    {
        private readonly IUiEventSender _uiEventSender;
        private readonly KisUiEventFactory _uiEventFactory;
        /// <summary>
        /// The key is the content id and the source together. Content A shown from source X and
        /// then from source Y sends two events, while a second showing from X sends none.
        /// </summary>
        private readonly ConcurrentSet<ValueTuple<Guid, NotificationCommandSource>> _sentStatistics =
            new ConcurrentSet<ValueTuple<Guid, NotificationCommandSource>>();

        public IpmAdviceShownStatisticsSenderController(
            IUiEventSender uiEventSender,
            KisUiEventFactory uiEventFactory)
        {
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
        }

        /// <summary>
        /// After clearing, every pair can send its event again.
        /// </summary>
        public void ClearSentStatisticsCollection()
        {
            _sentStatistics.Clear();
        }

        public bool SendIpmAdviceShownStatistics(NotificationCommandSource commandSource, Guid contentId)
        {
            // Only a pair newly added to the set goes on to send. A repeated pair returns false
            // without sending anything.
            if (_sentStatistics.TryAdd(ValueTuple.Create(contentId, commandSource)))
            {
                var uiEvent = _uiEventFactory.CreateIpmRecommendationShownEvent(commandSource.ToString(), contentId, typeof(NotificationViewModel));
                _uiEventSender.Send(uiEvent);
                return true;
            }

            return false;
        }
    }
}
