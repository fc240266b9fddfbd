/*
 * Reports per-application inbound and outbound byte totals from this year's traffic statistics.
 * Nothing is fetched at construction: the first lookup pulls the statistics from the provider and
 * indexes them by application ID. Both steps are Lazy values built on the same fetched statistics,
 * so the provider is queried at most once per service instance.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Statistics
{
    public sealed class FirewallStatisticsService
    {

        #region Fields

        private readonly Lazy<TrafficStatistics> _trafficStatistics;
        private readonly Lazy<Dictionary<ulong, AppTrafficData>> _appTrafficDataDictionary;

        #endregion

        #region Constructor

        public FirewallStatisticsService(ITrafficStatisticsProvider trafficStatisticsProvider, ITimeProvider timeProvider)
        {
            Guard.ArgumentIsNotNull(trafficStatisticsProvider, nameof(trafficStatisticsProvider));

            // The query covers the current year as reckoned by timeProvider, for the product
            // profile.
            _trafficStatistics = new Lazy<TrafficStatistics>(() => trafficStatisticsProvider.GetTrafficStatistics(PragueStatisticsObtainingConfiguration.ThisYear(ProfileName.Product, string.Empty, timeProvider)));
            // Building the index reads _trafficStatistics.Value, so the first lookup triggers both
            // the fetch and the indexing. ToDictionaryWithDuplicates decides which entry is kept
            // when the same AppId appears more than once.
            _appTrafficDataDictionary = new Lazy<Dictionary<ulong, AppTrafficData>>(() => _trafficStatistics.Value.AppTaffic.ToDictionaryWithDuplicates(appTrafficData => appTrafficData.AppId, appTrafficData => appTrafficData));
        }

        #endregion

        #region Methods

        public TrafficCount GetApplicationTrafficCounters(ulong applicationId)
        {
            if (!_appTrafficDataDictionary.Value.TryGetValue(applicationId, out var appTrafficData))
            {
                // An unknown application yields a default TrafficCount, with both counters at 0,
                // rather than an error.
                return default;
            }

            // Only the Total counters are copied into the result.
            return new TrafficCount { BytesIn = appTrafficData.Total.BytesIn, BytesOut = appTrafficData.Total.BytesOut };
        }

        #endregion

        #region Structures

        public struct TrafficCount
        {
            public ulong BytesIn;

            public ulong BytesOut;
        }

        #endregion
    }
}
