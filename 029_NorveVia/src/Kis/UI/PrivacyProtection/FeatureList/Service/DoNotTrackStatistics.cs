using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Tracking;
using DntTrackingServiceCategory = NorveVia.UI.Platform.Reports.Model.DoNotTrack.TrackingServiceCategory;

namespace NorveVia.Kis.UI.PrivacyProtection.FeatureList.Service
{
  /// <summary>
  /// The tracker request counts of one statistics load, by category and result, as the loader
  /// builds them from the Do Not Track events. The events name the category with the reports'
  /// Do Not Track enum and the panes with the tracking one; both hold the same stored codes.
  /// </summary>
  public sealed class DoNotTrackStatistics
  {
    private readonly IReadOnlyDictionary<(DntTrackingServiceCategory type, TrackingResult result), ulong> _counts;

    public DoNotTrackStatistics(IReadOnlyDictionary<(DntTrackingServiceCategory type, TrackingResult result), ulong> counts)
    {
      _counts = counts;
    }

    /// <summary>All requests.</summary>
    public ulong GetRecordsCount() => Sum(_ => true);

    /// <summary>The requests with this result, in any category.</summary>
    public ulong GetRecordsCount(TrackingResult result) => Sum(key => key.result == result);

    /// <summary>The requests of this category, whatever their result.</summary>
    public ulong GetRecordsCount(TrackingServiceCategory category) => Sum(key => (int)key.type == (int)category);

    public ulong GetRecordsCount(TrackingServiceCategory category, TrackingResult result) =>
      Sum(key => (int)key.type == (int)category && key.result == result);

    private ulong Sum(System.Func<(DntTrackingServiceCategory type, TrackingResult result), bool> filter) =>
      _counts.Where(pair => filter(pair.Key)).Aggregate(0ul, (total, pair) => total + pair.Value);
  }
}
