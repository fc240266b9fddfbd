/*
 * Drives the first run wizard shown inside the main window: it tracks the current slide index,
 * hides the navigation and header panels, and keeps the wizard out of navigation history. Each
 * change of the slide index sends one wizard-page-changed statistics event that carries the
 * previous and the new stage. Activate and Deactivate form a pair that switches back navigation
 * off and on again on the main window's navigation controller. Skip and finish both run the same
 * close routine, which clears both guide flags and then shows the main window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Tutorial.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;

namespace NorveVia.Ksde.UI.FRW.ViewModel;

/// <summary>
/// Модель вида мастера первого запуска
/// </summary>
[UiEventStatistics]
public sealed class FirstRunWizardViewModel : NavigatableViewModel, IActivationAware,
    IMainWindowNavigationPanelStateAware, IMainWindowHeaderPanelStateAware, IViewModelTechnicalIdModifier
{
    /// <summary>
    /// Holds the index the page had just before the most recent set of CurrentPageIndex; it is used
    /// only to build the page-changed event.
    /// </summary>
    int _previousPageIndex;
    int _currentPageIndex;
    readonly NavigationController _navigationController;
    readonly ViewLauncher _viewLauncher;
    readonly UserGuideService _userGuideService;
    readonly KsdeUiEventFactory _uiEventFactory;
    readonly IUiEventSender _uiEventSender;

    /// <summary>
    ///     Создает экземпляр класса
    /// </summary>
    /// <param name="viewLauncher">Загрузчик представлений</param>
    /// <param name="userGuideService">Сервис управления интерактивами</param>
    /// <param name="navigationControllers">Контроллер навигации</param>
    /// <param name="uiEventFactory">Фабрика статистических событий</param>
    /// <param name="uiEventSender">Отправитель статистики</param>
    public FirstRunWizardViewModel(ViewLauncher viewLauncher, UserGuideService userGuideService, NavigationControllers navigationControllers,
        KsdeUiEventFactory uiEventFactory, IUiEventSender uiEventSender) : base(Log.TraceComponents.FRW)
    {
        // All five dependencies are required; the checks run before any field is assigned.
        Guard.ArgumentIsNotNull(viewLauncher);
        Guard.ArgumentIsNotNull(userGuideService);
        Guard.ArgumentIsNotNull(navigationControllers);
        Guard.ArgumentIsNotNull(uiEventFactory);
        Guard.ArgumentIsNotNull(uiEventSender);

        _viewLauncher = viewLauncher;
        _userGuideService = userGuideService;
        _uiEventFactory = uiEventFactory;
        _uiEventSender = uiEventSender;

        // The wizard is only usable inside the "MainWindow" navigation region; a missing
        // controller fails the assert instead of leaving the field unset.
        var navigationController = navigationControllers.GetController("MainWindow");
        Guard.Assert(navigationController.HasValue, $"Cant find navigation controller for region",
            nameof(navigationController.HasValue));
        _navigationController = navigationController.Value;

        // Commands are created last, after all the services they call have been stored.
        InitializeCommands();
    }

    /// <summary>
    /// Команда завершения мастера первого запуска
    /// </summary>
    public ICommand FinishTutorialCommand { get; private set; }

    /// <summary>
    /// Команда пропуска мастера первого запуска
    /// </summary>
    public ICommand SkipTutorialCommand { get; private set; }

    /// <summary>
    /// Команда закрытия окна интерфейса приложения
    /// </summary>
    public ICommand CloseWindowCommand { get; private set; }

    /// <summary>
    /// Получает или задает индекс текущей страницы мастера первого запуска
    /// </summary>
    public int CurrentPageIndex
    {
        get => _currentPageIndex;
        set
        {
            // The old index is saved before it is overwritten, because the event below needs both
            // values.
            _previousPageIndex = _currentPageIndex;
            _currentPageIndex = value;
            // Property change is raised even when the value is unchanged, so bindings are
            // refreshed on every set.
            RaisePropertyChanged();

            // Setting the same index again sends no statistics event.
            if (_currentPageIndex == _previousPageIndex)
            {
                return;
            }

            // Example: moving from index 0 to index 2 sends a change from Slide1 to Slide3, and
            // any index outside 0 to 2 maps to Unknown.
            var pageChangedEvent = _uiEventFactory.CreateWizardPageChangedEvent(this, CalculateFRWStageFromPageIndex(_previousPageIndex),
                CalculateFRWStageFromPageIndex(_currentPageIndex));
            _uiEventSender.Send(pageChangedEvent);
        }
    }

    /// <inheritdoc />
    /// <remarks>
    /// Панель навигации для представления FRW скрыта
    /// </remarks>
    public bool IsNavigationPanelVisible => false;

    /// <inheritdoc />
    /// <remarks>
    /// Панель заголовка для представления FRW скрыта
    /// </remarks>
    public bool IsHeaderPanelVisible => false;

    /// <inheritdoc />
    public override void BuildOptions(NavigationOptionsBuilder builder)
    {
        // The wizard is not kept in navigation history, so after leaving it, back navigation
        // cannot return to it.
        builder.SetKeepInHistory(false);
    }

    /// <inheritdoc />
    public void Activate()
    {
        Tracer.TraceInformation("Activate FRW");
        // Back navigation stays hidden while the wizard is active; Deactivate must run to show it
        // again.
        _navigationController.HideBackNavigation = true;
    }

    /// <inheritdoc />
    public void Deactivate()
    {
        Tracer.TraceInformation("Deactivate FRW");
        _navigationController.HideBackNavigation = false;
    }

    /// <inheritdoc />
    public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    {
        builder.AppendViewModel(this);
        // The technical id includes the current slide stage, so each slide gets its own id.
        builder.AppendEnum(CalculateFRWStageFromPageIndex(CurrentPageIndex));
    }

    void InitializeCommands()
    {
        // Skip and finish share one handler, so both have exactly the same effect.
        SkipTutorialCommand = new DelegateCommand(CloseTutorial);
        FinishTutorialCommand = new DelegateCommand(CloseTutorial);
        // The main window instance is read when this delegate is created, so it must already exist
        // when the view model is constructed.
        CloseWindowCommand = new DelegateCommand(Application.Current.MainWindow.Close);
    }

    void CloseTutorial()
    {
        // Both flags are cleared before the main window is shown, so neither the tutorial nor the
        // wizard is marked to be shown again.
        _userGuideService.ShouldShowTutorial = false;
        _userGuideService.ShouldShowFrw = false;
        _viewLauncher.ShowMainWindow();
    }

    /// <summary>
    /// Maps 0, 1 and 2 to the three slide stages and every other index to Unknown; both the
    /// statistics event and the technical id use it.
    /// </summary>
    Enum CalculateFRWStageFromPageIndex(int pageIndex)
    {
        return pageIndex switch
        {
            0 => FirstRunWizardStage.Slide1,
            1 => FirstRunWizardStage.Slide2,
            2 => FirstRunWizardStage.Slide3,
            _ => FirstRunWizardStage.Unknown,
        };
    }
}
