/*
 * Holds a total count of tracking requests alongside settable per-category counts keyed by
 * tracking service category.
 */
using System.Collections.Generic;
using NorveVia.UI.Platform.Reports.Model.DoNotTrack;

namespace NorveVia.Kis.UI.PrivacyProtection.FeatureList.Service
{
    public sealed class TrackingStatistics
    {
        public ulong TrackingRequests { get; set; }
        public IDictionary<TrackingServiceCategory, ulong> CategoryStatistics { get; set; }
    }
}
