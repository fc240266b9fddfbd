using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink
{
    /// <summary>
    /// Basic abstract class for configuring the sending of traces of using the functionality of statistics.
    /// </summary>
    public abstract class StatisticsSinkBase
    {
        private readonly StatisticProneFeature _feature;
        private readonly FeatureUsageStatisticsController _testService;

        protected StatisticsSinkBase(StatisticProneFeature feature, FeatureUsageStatisticsController testService)
        {
            // Only testService is checked; feature is stored as passed.
            Guard.ArgumentIsNotNull(testService);
            _feature = feature;
            _testService = testService;
        }

        /// <summary>
        /// Start sending traces
        /// </summary>
        public void Start()
        {
            // Start and Finish only switch the feature's statistics on or off in the controller;
            // every event below goes through the same controller under _feature.
            _testService.EnableFeatureStatistics(_feature);
        }

        /// <summary>
        /// End sending traces
        /// </summary>
        public void Finish()
        {
            _testService.DisableFeatureStatistics(_feature);
        }

        protected void AddEvent(string eventKey)
        {
            // An event without a value is sent with an empty string as its value.
            AddEvent(eventKey, string.Empty);
        }

        protected void AddEventForced(string eventKey, string eventValue)
        {
            // Uses ForceSendStatistic; every other Add method goes through SendStatistics or
            // SendSingleStatistic instead.
            _testService.ForceSendStatistic(eventKey, eventValue, _feature);
        }

        protected void AddEvent(string eventKey, string eventValue)
        {
            _testService.SendStatistics(eventKey, eventValue, _feature);
        }

        /// <summary>
        /// Adding sending a single event
        /// </summary>
        /// <param name="eventKey">Key</param>
        protected void AddSingleEvent(string eventKey)
        {
            AddSingleEvent(eventKey, string.Empty);
        }

        /// <summary>
        /// Adding sending a single event
        /// </summary>
        /// <param name="eventKey">Key</param>
        /// <param name="eventValue">Value</param>
        protected void AddSingleEvent(string eventKey, string eventValue)
        {
            _testService.SendSingleStatistic(eventKey, eventValue, _feature);
        }
    }
}
