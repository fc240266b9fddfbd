using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Activity.Service;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Threading;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.Activity.ViewModel
{
  /// <summary>
  /// Контрол содержащий в себе список записей журнала сгруппированных по дням
  /// </summary>
  [UiEventStatistics(Send = Send.Default | Send.Read)]
  public sealed class ActivityHistoryViewModel
    : BaseViewModel
    , IActivationAware
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="viewNavigator">перенавигатор вью</param>
    /// <param name="activityReport">Used reports service</param>
    public ActivityHistoryViewModel(ActivityReportService activityReport, IViewNavigator viewNavigator)
    {
      Guard.ArgumentIsNotNull(activityReport);
      Guard.ArgumentIsNotNull(viewNavigator);

      _activityReport = activityReport;
      // Reports are always opened with the empty purchase scenario.
      ShowReports = new DelegateCommand(() => viewNavigator.ShowReports(NorveVia.UI.Common.Services.Purchase.Scenarios.EmptyPurchaseScenario.Instance));
    }

    /// <summary>
    /// История журнала программы, разделенная по дням
    /// </summary>
    public IReadOnlyList<DailyActivityViewModel> DailyActivities
    {
      get => _activites;
      set
      {
        _activites = value;
        RaisePropertyChanged(nameof(DailyActivities));
      }
    }
    #region IActivationAware
    public void Activate()
    {
      // The handler is subscribed before the first load, so a change that happens during the load
      // also triggers a reload.
      _activityReport.ActivityReportChangedEvent += InitializeActivites;
      InitializeActivites();
    }

    public void Deactivate()
    {
      // A load that is already running still assigns DailyActivities when it completes.
      _activityReport.ActivityReportChangedEvent -= InitializeActivites;
    }
    #endregion
        
    /// <summary>
    /// Перейти к отчету
    /// </summary>
    public ICommand ShowReports { get; }

    #region Private Members

    /// <summary> Инкапсуляция класса для работы разных журналов программы</summary>
    private readonly ActivityReportService _activityReport;

    private void InitializeActivites()
    {
      // Requests DaysToShow (7) days of entries grouped by day and assigns a copied array on the
      // UI thread.
      _activityReport.GetDailyActivity(DaysToShow).
        ContinueOnUi(activities => DailyActivities = activities.ToArray());
    }

    /// <summary>
    /// Starts empty, so the view has an empty list rather than null before the first load
    /// completes.
    /// </summary>
    private IReadOnlyList<DailyActivityViewModel> _activites = Array.Empty<DailyActivityViewModel>();

    /// <summary>
    /// Количество дней, которые необходимо показать в истории журнала
    /// </summary>
    private const int DaysToShow = 7;

    #endregion Private Members
  }
}
