namespace NorveVia.UI.Platform.Services.ViewNavigation
{
  using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
  using NorveVia.UI.Common.Collections;
  using NorveVia.UI.Common.Navigation;
  using NorveVia.UI.Core.Services.Statistics;
  using NorveVia.UI.Core.Visuals.AttachedBehaviors.ElementNavigationBehavior;
  using NorveVia.UI.Framework.Diagnostic;
  using NorveVia.UI.Framework.Guards;
  using NorveVia.UI.Framework.Log;
  using NorveVia.UI.Framework.Threading.Executing;
  using NorveVia.UI.Framework.UiKit.Extensions;
  using NorveVia.UI.Framework.UiKit.Notifications;
  using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;
  using NorveVia.UI.Platform.Statistics.DataStructures;
  using Prism.Regions;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Windows;
  using System.Windows.Controls;

  using NorveVia.UI.Core;

  /// <summary>
  /// Базовая сущность, отвечающая за навигацию в главном окне
  /// </summary>
  public abstract class NavigationInMainWindowBase
  {
    /// <summary>
    /// Внутреннее состояние главного окна
    /// </summary>
    public enum PreviousWindowState
    {
      Hidden,
      Visible
    }

    /// <summary>
    /// Shares the "MainWindow" trace component with the renavigation service so both write to one
    /// log stream.
    /// </summary>
    private readonly ComponentTracer Tracer = ComponentTracer.Get( "MainWindow" );

    protected readonly IRegionManager RegionManager;
    protected readonly IUiEventController UiStatisticsSender;
    protected readonly PrismViewNavigationEvents ViewNavigationEvents;

    private readonly MainWindowRenavigationService _mainWindowRenavigationService;
    private readonly IUiNavigationController _uiNavigationController;


    /// <summary>
    /// Создает экземпляр <see cref="NavigationInMainWindowBase"/>.
    /// </summary>
    /// <param name="regionManager">Менеджер регионов</param>
    /// <param name="uiStatisticsSender">Cервис отправки статистики</param>
    /// <param name="viewNavigationEvents">Cервис событий навигации</param>
    /// <param name="mainWindowRenavigationService">Cервис перенавигации главного окна</param>
    /// <param name="uiNavigationController">UI-component сервиса навигации</param>
    protected NavigationInMainWindowBase( IRegionManager regionManager,
                                          IUiEventController uiStatisticsSender,
                                          PrismViewNavigationEvents viewNavigationEvents,
                                          MainWindowRenavigationService mainWindowRenavigationService,
                                          OptionalService<IUiNavigationController> uiNavigationController )
      {
      Guard.ArgumentIsNotNull( regionManager );
      Guard.ArgumentIsNotNull( uiStatisticsSender );
      Guard.ArgumentIsNotNull( viewNavigationEvents );
      Guard.ArgumentIsNotNull( mainWindowRenavigationService );

      RegionManager = regionManager;
      UiStatisticsSender = uiStatisticsSender;
      ViewNavigationEvents = viewNavigationEvents;

      _mainWindowRenavigationService = mainWindowRenavigationService;

      // The navigation controller is optional; when it is absent the field stays null and every
      // use must be null-conditional.
      if (uiNavigationController.IsAvailable)
        {
        _uiNavigationController = uiNavigationController.ServiceInstance;
        }
      }


    /// <summary>
    /// Перейти в главное окно
    /// </summary>
    /// <param name="checkStartupViews">Проверять ли наличие значения атрибута StartupView</param>
    public abstract void ShowMainWindow( bool checkStartupViews );

    /// <summary>
    /// Перейти в главное окно и получить результат статистики, выполнилась ли перерисовка.
    /// </summary>
    /// <param name="checkStartupViews">Проверять ли наличие значения атрибута StartupView</param>
    public abstract bool ShowMainWindowSync( bool checkStartupViews );


    /// <summary>
    /// Перейти в главное окно
    /// </summary>
    protected abstract PreviousWindowState ShowMainWindowInCurrentThread();


    /// <summary>
    /// Перейти к указанной модели представления
    /// <para>Это необходимо при запуске приложения из трея или из КСН.</para>
    /// </summary>
    /// <typeparam name="T">Тип модели представления</typeparam>
    /// <param name="regionName">Наименование региона</param>
    /// <param name="parameter">Параметры навигации</param>
    /// <param name="actionAfterNavigate">Действие, которое необходимо выполнить после навигации. Например отправка статистики</param>
    /// <param name="parameters">Параметры запрос-строки.
    /// Это будет преобразовано в команду навигации.
    /// Навигация в групповом вопу или карточку лицензии или в детали события.</param>
    /// <returns>Результат выполнения задачи</returns>
    public Task ShowInMainWindow<T>( string regionName, Dictionary<string, object> parameter, Action actionAfterNavigate = null, IEnumerable<KeyValuePair<string, string>> parameters = null ) where T : FrameworkElement
      {
      Guard.ArgumentIsNotNullOrWhiteSpace( regionName, $"{nameof( regionName )} must not be null or white space", nameof( regionName ) );
      // The region context is set inside the before-navigate action, so it is assigned on the UI
      // thread just before navigation and not at call time.
      var actionBeforeNavigate = CreateActionBeforeNavigateForNavigationContextParameters( regionName, parameter );
      return ShowInMainWindow<T>( regionName, parameters, actionBeforeNavigate, actionAfterNavigate, ShowViewMode.Default );
      }

    /// <summary>
    /// Перейти к указанной модели представления в главном окне. Создаст совершенно новую View указанного типа.
    /// <para>Это необходимо при запуске приложения из трея или из карточки ЛБ.</para>
    /// </summary>
    /// <typeparam name="T">Тип модели представления</typeparam>
    /// <param name="view">View, которая будет уже зарегистрирована в Prism.</param>
    /// <param name="regionName">Наименование региона</param>
    /// <param name="parameter">Параметры навигации</param>
    /// <param name="parameters">Параметры запроса, по которым будет производиться навигация</param>
    public void ShowInMainWindow<T>( T view, string regionName, Dictionary<string, object> parameter, IEnumerable<KeyValuePair<string, string>> parameters = null ) where T : FrameworkElement
      {
      var actionBeforeNavigate = CreateActionBeforeNavigateForNavigationContextParameters( regionName, parameter );
      // The cast selects the overload that takes a view instance; without it the call would
      // resolve back to this generic overload.
      ShowInMainWindow<T>( (FrameworkElement)view, regionName, parameters, actionBeforeNavigate, null, activateMainWindow: true );
      }


    /// <summary>
    /// Перейти к указанной модели представления.
    /// <para>Это необходимо при запуске приложения из трея или из карточки ЛБ. При начале выполнения метод каждый раз он будет показывать главное окно</para>
    /// </summary> 
    /// <typeparam name="T">Тип модели представления</typeparam>
    /// <param name="regionName">Наименование региона</param>
    /// <param name="parameters">Параметры запрос-строки.
    /// Это будет преобразовано в команду навигации.
    /// Навигация в групповом вопу или карточку лицензии или в детали события</param>
    /// <param name="actionBeforeNavigate">Действие, которое необходимо выполнить перед навигацией.</param>
    /// <param name="actionAfterNavigate">Действие, которое необходимо выполнить после навигации. Например отправка статистики</param>
    /// <param name="showViewMode">флаги</param>
    /// <returns>Результат выполнения задачи</returns>
    public Task ShowInMainWindow<T>(
      string regionName,
      IEnumerable<KeyValuePair<string, string>> parameters,
      Action actionBeforeNavigate = null,
      Action actionAfterNavigate = null,
      ShowViewMode showViewMode = ShowViewMode.Default )
      where T : FrameworkElement
      {
      Guard.ArgumentIsNotNullOrWhiteSpace( regionName, $"{nameof( regionName )} must not be null or white space", nameof( regionName ) );
      // A null parameter sequence is expected to give an empty query string, which later selects
      // navigation without parameters.
      var navigationParameters = parameters.ToUriQueryString();
      return this.ShowInMainWindow<T>( regionName, navigationParameters, actionBeforeNavigate, actionAfterNavigate, showViewMode );
      }

    /// <summary>
    /// Перейти к указанной модели представления.
    /// <para>Это необходимо при запуске приложения из трея или из карточки ЛБ. </para>
    /// </summary>
    /// <typeparam name="T">Тип модели представления</typeparam>
    /// <param name="view">View, которая будет уже зарегистрирована в Prism.</param>
    /// <param name="regionName">Наименование региона</param>
    /// <param name="parameters">Параметры запрос-строки.
    /// Это будет преобразовано в команду навигации.
    /// Навигация в групповом вопу или карточку лицензии или в детали события</param>
    /// <param name="actionBeforeNavigate">Действие, которое необходимо выполнить перед навигацией.</param>
    /// <param name="actionAfterNavigate">Действие, которое необходимо выполнить после навигации. Например отправка статистики</param>
    /// <param name="activateMainWindow">При начале выполнения метод каждый раз он будет показывать главное окно</param>
    public void ShowInMainWindow<T>(
      FrameworkElement view,
      string regionName,
      IEnumerable<KeyValuePair<string, string>> parameters = null,
      Action actionBeforeNavigate = null,
      Action actionAfterNavigate = null,
      bool activateMainWindow = true )
      where T : FrameworkElement
      {
      Guard.ArgumentIsNotNull( view );
      Guard.ArgumentIsNotNullOrWhiteSpace( regionName );

      var navigationParameters = parameters.ToUriQueryString();

      // Only the main-window activation flag can be chosen here; the other modes stay at default.
      var showViewMode = activateMainWindow ? ShowViewMode.Default : ShowViewMode.DontActivateMainWindow;

      ShowInMainWindow<T>( regionName, navigationParameters, actionBeforeNavigate, actionAfterNavigate, showViewMode, view );
      }

    /// <summary>
    /// The base never blocks; derived classes override this to stop navigation, for example while a
    /// startup view must be shown.
    /// </summary>
    protected virtual bool IsNavigationToViewBlocked<TView>( bool checkStartupViews ) where TView : FrameworkElement
      {
      return false;
      }


    /// <summary>
    /// Перейти к указанной модели представления
    /// <para>Это необходимо при запуске приложения из трея или из карточки ЛБ. При начале выполнения метод каждый раз он будет показывать главное окно</para>
    /// </summary>
    /// <typeparam name="T">Тип модели представления</typeparam>
    /// <param name="regionName">Наименование региона</param>
    /// <param name="navigationParameters">Параметры запроса, по которым будет производиться навигация</param>
    /// <param name="actionBeforeNavigate">Действие, которое необходимо выполнить перед навигацией.</param>
    /// <param name="actionAfterNavigate">Действие, которое необходимо выполнить после навигации. Например отправка статистики</param>
    /// <param name="showViewMode">флаги</param>
    /// <param name="view">View, которая будет уже зарегистрирована в Prism.</param>
    /// <returns>Результат выполнения задачи</returns>
    private Task ShowInMainWindow<T>( string regionName,
                                      string navigationParameters,
                                      Action actionBeforeNavigate = null,
                                      Action actionAfterNavigate = null,
                                      ShowViewMode showViewMode = ShowViewMode.Default,
                                      FrameworkElement view = null )
        where T : FrameworkElement
      {
      // Every option is an opt-out flag, so ShowViewMode.Default enables all of them.
      var checkStartupViews = !showViewMode.HasFlag( ShowViewMode.DontCheckStartupViews );

      var activateMainWindow = !showViewMode.HasFlag( ShowViewMode.DontActivateMainWindow );
      var closeNotifications = !showViewMode.HasFlag( ShowViewMode.DontCloseNotifications );

      var navigationInfo = "ShowInMainWindow " + typeof( T ).Name + " page";
      Tracer.TraceInformation( navigationInfo );

      // Called on the caller's thread before the UI-thread work is queued, so the controller sees
      // the start at once.
      _uiNavigationController?.StartNavigation();

      return Executers.InUiAsync( () =>
      {
        Tracer.TraceInformation( $"async {navigationInfo}" );

        // When navigation is blocked, the main window may still have been shown, but the target
        // view, actions and statistics are all skipped.
        if (IsNavigationToBlockersSuccessfull<T>( activateMainWindow, checkStartupViews ))
          {
          Tracer.TraceInformation( $"async {navigationInfo}: navigation is blocked, finish" );
          return;
          }

        // Runs before notifications close and before the view is added, so region context
        // parameters are in place when the view reads them.
        actionBeforeNavigate?.Invoke();

        if (closeNotifications)
          {
          CloseAllNotifications();
          }

        if (view != null)
          {
          // A view passed by the caller is added to the region first so that SmartNavigate can
          // find and activate it.
          RegionManager.Regions[regionName].Add( view );
          }

        var viewNavigationResult = SmartNavigate<T>( regionName, navigationParameters );

        // Statistics are skipped only when the caller asked for it and the active page did not
        // change.
        var needSendStatistics = !showViewMode.HasFlag( ShowViewMode.DontSendStatisticsIfViewAlreadyActivated ) || viewNavigationResult.IsActivePageChanged;

        Tracer.TraceInformation( $"async {navigationInfo}. {nameof( needSendStatistics )}: {needSendStatistics}, {nameof( viewNavigationResult.IsActivePageChanged )}: {viewNavigationResult.IsActivePageChanged}" );

        // When the page stayed the same, nested views get no navigated-to event of their own, so
        // it is forced to keep statistics consistent.
        if (!viewNavigationResult.IsActivePageChanged && needSendStatistics)
          {
          EnforceNotifyNavigatedToChildViews( regionName );
          }

        actionAfterNavigate?.Invoke();

        if (activateMainWindow)
          {
          // If the window was hidden, its own showing is expected to report the navigation, so the
          // event is raised here only when it was already visible; this avoids counting it twice.
          var beforeNavigationState = ShowMainWindowInCurrentThread();
          if (beforeNavigationState == PreviousWindowState.Visible && needSendStatistics)
            {
            ViewNavigationEvents.NotifyNavigatedToView<T>( RegionManager, regionName );
            }
          }
        else
          {
          if (needSendStatistics)
            {
            ViewNavigationEvents.NotifyNavigatedToView<T>( RegionManager, regionName );
            }
          }
      } );
      }

    private bool IsNavigationToBlockersSuccessfull<TView>( bool activateMainWindow, bool checkStartupViews ) where TView : FrameworkElement
      {
      // Blocking takes effect only when the main window is allowed to be activated; otherwise
      // navigation goes ahead.
      if (!IsNavigationToViewBlocked<TView>( checkStartupViews ) || !activateMainWindow)
        {
        return false;
        }

      // The result of showing the main window decides the outcome: true means the navigation
      // counts as handled and stops.
      return ShowMainWindowSync( checkStartupViews );
      }


    private Action CreateActionBeforeNavigateForNavigationContextParameters( string regionName, Dictionary<string, object> parameter )
      {
      return () =>
      {
        // This replaces the whole region context, including any value another caller set earlier.
        RegionManager.Regions[regionName].Context = parameter;
      };
      }


    /// <summary>
    /// Вызывает SmartNavigate и выполняет перенавигацию в главном окне, если оно существует
    /// </summary>
    private ViewNavigationResult SmartNavigate<T>( string regionName, string navigationParameters ) where T : FrameworkElement
      {
      ViewNavigationResult viewNavigationResult;

      if (string.IsNullOrWhiteSpace( navigationParameters ))
        {
        viewNavigationResult = RegionManager.Regions[regionName].SmartNavigate<T>();
        }
      else
        {
        viewNavigationResult = RegionManager.Regions[regionName].SmartNavigate<T>( navigationParameters );
        }

      // Raised after every navigation, even when the active page did not change, so listeners can
      // redraw with the new parameters.
      _mainWindowRenavigationService.RaiseRenavigationEvent<T>( navigationParameters );

      return viewNavigationResult;
      }

    private void CloseAllNotifications()
      {
      var mainWindow = Application.Current.MainWindow;

      // The list is copied first because closing a notification changes the visual tree during the
      // enumeration.
      foreach (var notificationView in mainWindow.FindVisualChildren<NotificationView>().ToList())
        {
        // An underscore stands in for the type name when a notification has no DataContext.
        var notificationViewModelName = notificationView.DataContext?.GetType().Name ?? "_";
        Tracer.TraceInformation( $"Closing notification with DataContext type {notificationViewModelName} before navigation" );

        notificationView.Close();
        }
      }

    private void EnforceNotifyNavigatedToChildViews( string regionName )
      {
      // Expects exactly one active view in the region; GuardedSingle enforces this.
      var contentControl = (FrameworkElement)RegionManager.Regions[regionName].ActiveViews.GuardedSingle();

      // Only elements that carry an ElementNavigationBehavior element type are given the forced
      // event.
      IEnumerable<FrameworkElement> childs = contentControl.FindVisualChildren<FrameworkElement>(
        element => ElementNavigationBehavior.GetElementType( element ) != null );

      foreach (FrameworkElement element in childs)
        {
        var typeName = element.GetType().FullName;
        Tracer.TraceInformation( $"Enforcing navigated-to-view event for View {typeName}." );
        ElementNavigationBehavior.EnforceNavigatedToElementEvent( element );
        }
      }
    }
  }
