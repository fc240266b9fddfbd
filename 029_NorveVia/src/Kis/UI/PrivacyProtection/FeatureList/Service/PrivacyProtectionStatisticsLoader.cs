/*
 * Loads privacy-protection statistics for a time window from the report database. The constructor
 * asks the report state provider for the current database path. It opens a Do Not Track provider
 * and an anti-banner provider on that same path, and pairs each statistics type with the method
 * that builds it. The anti-banner loader counts blocked events. The Do Not Track loader tallies
 * events per category and result pair into a dictionary, which it wraps in DoNotTrackStatistics.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Statistics;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Reports.Model.AntiBanner;
using NorveVia.UI.Platform.Reports.Model.DoNotTrack;
using NorveVia.UI.Platform.Reports.Model.Tracking;
using TrackingServiceCategory = NorveVia.UI.Platform.Reports.Model.DoNotTrack.TrackingServiceCategory;

namespace NorveVia.Kis.UI.PrivacyProtection.FeatureList.Service
{
  public sealed class AntiBannerStatistics
  {
    public int BannersBlocked { get; set; }
  }

  public sealed class PrivacyProtectionStatisticsLoader : StatisticsLoader<StatisticsObtainingConfiguration>
  {
    private readonly DoNotTrackProvider _doNotTrackProvider;
    private readonly AntiBannerProvider _antiBannerProvider;

    /// <summary>
    /// Initialize a new instance of the <see cref="PrivacyProtectionStatisticsLoader"/> class.
    /// </summary>
    /// <param name="reportStateProvider">Report state controller.</param>
    public PrivacyProtectionStatisticsLoader(IReportStateProvider reportStateProvider)
    {
      Guard.ArgumentIsNotNull(reportStateProvider, nameof(reportStateProvider));
      var dnotTrackPath = string.Empty;
      // The out argument always overwrites the empty string. The path is read only here, so this
      // instance keeps using the database that was current when it was constructed.
      reportStateProvider.GetCurrentDatabasePath(out dnotTrackPath);

      _doNotTrackProvider = new DoNotTrackProvider(dnotTrackPath);
      _antiBannerProvider = new AntiBannerProvider(dnotTrackPath);

      RegisterStatistics<DoNotTrackStatistics>(LoadDntStatistics);
      RegisterStatistics<AntiBannerStatistics>(LoadAntiBannerStatistics);
    }

    private object LoadAntiBannerStatistics(StatisticsObtainingConfiguration config)
    {
      Guard.ArgumentIsNotNull(config, nameof(config));

      IList<AntiBannerEvent> events = _antiBannerProvider.GetBlockedBannersStatistics(config.StartDateTime, config.EndDateTime);

      return new AntiBannerStatistics
             {
               BannersBlocked = events.Count(q => q.Blocked),
             };
    }

    private object LoadDntStatistics(StatisticsObtainingConfiguration config)
    {
      Guard.ArgumentIsNotNull(config, nameof(config));

      IEnumerable<DoNotTrackEvent> compromisedTracking = _doNotTrackProvider.GetCompromisedStatistics(config.StartDateTime, config.EndDateTime);
      IReadOnlyDictionary<(TrackingServiceCategory type, TrackingResult result), ulong> rawStatistics = BuildRawStatistics(compromisedTracking);

      return new DoNotTrackStatistics(rawStatistics);
    }

    private static IReadOnlyDictionary<(TrackingServiceCategory type, TrackingResult result), ulong> BuildRawStatistics(IEnumerable<DoNotTrackEvent> events)
    {
      var dic = new Dictionary<(TrackingServiceCategory type, TrackingResult result), ulong>();

      foreach (var e in events)
      {
        // Events without a category or a result are skipped entirely, not counted under some
        // default key.
        if (e.TrackingServiceCategory == null || e.Result == null)
        {
          continue;
        }
        var key = (e.TrackingServiceCategory.Value, e.Result.Value);

        // Example: two events with the same category and result give that key a count of 2. A pair
        // that never occurs has no key at all, not an entry of zero.
        var counts = dic.GetOrAdd(key, 0ul);
        dic[key] = counts + 1;
      }

      return dic;
    }
  }
}
