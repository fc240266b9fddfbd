/*
 * View model that reports one tracking category's request count in a Do Not Track pane. While
 * active it listens to the Do Not Track state and to statistics pushes, and raises a change for
 * Requests on either, so the bound view re-reads the count.
 */
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Pane.Model;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;
using NorveVia.Kis.UI.PrivacyProtection.FeatureList.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Reports.Model.Tracking;

namespace NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Pane.ViewModel
{
  public sealed class CategoryStatisticsItem : BaseViewModel, IActivationAware
  {
    /// <summary>
    /// Null until the first statistics push, and Requests reads 0 until then.
    /// </summary>
    private DoNotTrackStatistics? _statistics;
    
    private readonly DoNotTrackStateProvider _dntStateProvider;
    
    private readonly PrivacyProtectionStatisticsProvider _statisticsProvider;
    
    public CategoryStatisticsItem(TrackingServiceCategory category, DoNotTrackStateProvider dntStateProvider, PrivacyProtectionStatisticsProvider statisticsProvider)
    {
      Category = category;
      _dntStateProvider = Guard.EnsureArgumentIsNotNull(dntStateProvider, (string?)null, "dntStateProvider");
      _statisticsProvider = Guard.EnsureArgumentIsNotNull(statisticsProvider, (string?)null, "statisticsProvider");
    }
    
    public TrackingServiceCategory Category { get; }
    
    public ulong Requests
    {
      get
      {
        DoNotTrackState state = _dntStateProvider.State;
        // With Do Not Track disabled, every record in the category counts; otherwise only
        // Forbidden ones do. For example, 7 records of which 3 are Forbidden give 7 when disabled
        // and 3 in any other state.
        return (state == DoNotTrackState.Disabled) ? (_statistics?.GetRecordsCount(Category) ?? 0UL) : (_statistics?.GetRecordsCount(Category, TrackingResult.Forbidden) ?? 0UL);
      }
    }

    void IActivationAware.Activate()
    {
        _dntStateProvider.StateChanged += OnStateChanged;
        _statisticsProvider.SetCallback<DoNotTrackStatistics>(UpdateStatistics);

        // Refreshes right away, because the state may have changed while the item was inactive.
        OnStateChanged();
    }

    void IActivationAware.Deactivate()
    {
        _dntStateProvider.StateChanged -= OnStateChanged;
        _statisticsProvider.RemoveCallback<DoNotTrackStatistics>(UpdateStatistics);
    }
    
    private void OnStateChanged()
    {
      RaisePropertyChanged(new string[1]
      {
        "Requests"
      });
    }

    private void UpdateStatistics(DoNotTrackStatistics statistics)
    {
        _statistics = statistics;

        RaisePropertyChanged(nameof(Requests));
    }
  }
}
