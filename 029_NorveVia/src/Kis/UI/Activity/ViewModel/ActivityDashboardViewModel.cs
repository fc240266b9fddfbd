using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.Activity.Service;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common;
using System.Windows.Threading;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.Activity.ViewModel
{
  /// <summary>
  /// This VM is responsible for recent activity on the Dashboard
  /// </summary>
  [UiEventStatistics(Send = Send.Default | Send.Read)]
  public sealed class ActivityDashboardViewModel
    : BaseViewModel, IActivationAware
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="viewNavigator">перенавигатор вью</param>
    /// <param name="activityReport">Used reports service</param>
    public ActivityDashboardViewModel(ActivityReportService activityReport, IViewNavigator viewNavigator)
    {
      Guard.ArgumentIsNotNull(activityReport);
      Guard.ArgumentIsNotNull(viewNavigator);

      _activityReport = activityReport;
      ShowActivity = new DelegateCommand(viewNavigator.ShowActivities);
    }

    #region IActivationAware
    public void Activate()
    {
      // The handler is subscribed before the first load, so a change that happens during the load
      // also triggers a refresh.
      _activityReport.ActivityReportChangedEvent += RefreshActivities;
      RefreshActivities();
    }

    public void Deactivate()
    {
      // A load that is already running still assigns Activities when it completes.
      _activityReport.ActivityReportChangedEvent -= RefreshActivities;
    }
    #endregion

    /// <summary>
    /// Наиболее свежие записи журнала программы
    /// </summary>
    public IReadOnlyList<ActivityItemViewModel> Activities
    {
      get => _activites;
      set 
      { 
        _activites = value;
        RaisePropertyChanged(nameof(Activities));
        // IsNotEmpty depends on Activities, so it is raised together with it.
        RaisePropertyChanged(nameof(IsNotEmpty));
      }
    }
            
    /// <summary>
    /// Есть ли записи в журнале
    /// </summary>
    public bool IsNotEmpty => Activities.Any();

    /// <summary>
    /// Перейти к журналу программы
    /// </summary>
    public ICommand ShowActivity { get; }

    #region Private Members

    /// <summary> Инкапсуляция класса для работы разных журналов программы</summary>
    private readonly ActivityReportService _activityReport;

    /// <summary>
    /// Синхронизировать записи журнала в пользователском интерфейсе
    /// </summary>
    private void RefreshActivities()
    {
      // Requests CountOfActivitiesToShow (3) entries and assigns a copied array on the UI thread,
      // where the bindings read it.
      _activityReport.GetLastVisibleActivity(CountOfActivitiesToShow).
        ContinueOnUi(activities => Activities = activities.ToArray());
    }

    /// <summary>
    /// Количество записей, которые необходимо показать в дашборде
    /// </summary>
    public const int CountOfActivitiesToShow = 3;

    /// <summary>
    /// Starts empty, so IsNotEmpty is false before the first load completes.
    /// </summary>
    private IReadOnlyList<ActivityItemViewModel> _activites = Array.Empty<ActivityItemViewModel>();

    #endregion Private Members
  }
}
