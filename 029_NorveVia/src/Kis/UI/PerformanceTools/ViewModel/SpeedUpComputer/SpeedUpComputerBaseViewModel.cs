/*
 * Abstract base view model for a page that scans for performance problems and then fixes them,
 * with subclasses supplying the concrete search, fix, progress page, cleanup and scenario tag. It
 * owns two publisher tasks, one for scanning and one for fixing, and subscribes itself to both in
 * the constructor. Their TaskProfileStateChanged notifications reach OnMessage on the actor
 * thread, where they become ViewModelState transitions or UI refreshes. User actions such as the
 * fix button and cancelling a fix are posted as messages and carried out in that same OnMessage
 * switch. Navigation hooks tag and save the purchase scenario and pass navigation on to the promo
 * banner and try-tier child view models. The fix command is enabled only when the state is Filled
 * and the feature's promo mode is NoPromo.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Kis.UI.Actors;
using NorveVia.Kis.UI.PerformanceTools.View;
using NorveVia.Kis.UI.PerformanceTools.View.SpeedUpComputer;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Messages;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Migration.ViewModel.Factories;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.PerformanceTools;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Core.Services;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer
{
    /// <summary>
    /// Базовая модель представления для просмотра проблем с производительностью и их исправления
    /// </summary>
    public abstract class SpeedUpComputerBaseViewModel : SpeedUpComputerBaseWithAdminViewModel, IRegionMemberHistoryLifetime, IActor
    {
        /// <summary>
        /// Loaded from the navigation context and tagged in OnNavigatedTo, then released in
        /// OnNavigatedFrom.
        /// </summary>
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        /// <summary>
        /// Fixed card type that is passed with the feature id to the promo mode selector every time
        /// PromoMode is read.
        /// </summary>
        private readonly FeatureCardTileType _featureCardType = FeatureCardTileType.TechnologyCard;
        /// <summary>
        /// Resolved once in the constructor for FeatureId.AntiCryptor; its Id drives both PromoMode
        /// and the try-tier block.
        /// </summary>
        private readonly IProductFeature _feature;
        private readonly FeaturePromoModeSelector _promoModeSelector;
        /// <summary>
        /// Lazy, so the window navigation service is first resolved when
        /// ShowSpeedUpComputerPageMessage is handled.
        /// </summary>
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;   
        /// <summary>
        /// CanExecute comes from CanFix, which reads State and PromoMode; neither raises a change
        /// on its own, so FixCommandChanged must be called after they change.
        /// </summary>
        private readonly DelegateCommand _fixCommand;

        /// <summary>
        /// Начать поиск проблем
        /// </summary>
        protected abstract void StartSearch();

        /// <summary>
        /// Начать исправление
        /// </summary>
        protected abstract void StartFix();

        /// <summary>
        /// Перейти на страницу отчёта об исправлении
        /// </summary>
        protected abstract void ShowFixProgress();

        /// <summary>
        /// Очистить данные модели представления, после возврата на первоначальную страницу
        /// </summary>
        protected abstract void Clear();

        /// <summary>
        /// Наименование текущего сценария в журнале.
        /// </summary>
        protected abstract string GetScenarioTag();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="navigationInMainWindow">Сервис навигации по окну</param>
        /// <param name="scanTask">Задача поиска</param>
        /// <param name="fixTask">Задача исправления</param>
        /// <param name="identityProvider">Поставщик индентификаторов пользователя</param>
        /// <param name="problemRepositoryService">Сервис репозитория проблем</param>
        /// <param name="nonAdminMoreInfoTopicId">Идентификатор темы из справки, в которой прочитать подробнее о проблеме и способах её решения, для неаварийного режима</param>
        /// <param name="adminConfirmationRequiredTopicId">Идентификатор темы из справки, в которй прочитать подробнее о проблеме и способах её решения, для аварийного режима</param>
        /// <param name="featuresProvider">Предоставляет информацию об отдельных функциях продукта</param>
        /// <param name="promoModeSelector">Сервис выбора режима отображения функции</param>
        /// <param name="protectionPromoType">Тип промо баннера в зависимости от типа защиты</param>
        /// <param name="extendProtectionPromoViewModelFactory">Фабрика вью моделей для промо баннеров</param>
        /// <param name="tryTierActionViewModelFactory">Фабрика вью моделей для блока с тем, что в этом уровне защиты недоступно</param>
        /// <param name="purchaseScenarioHolder">Хранитель сценария покупки</param>
        protected SpeedUpComputerBaseViewModel(Lazy<NavigationInMainWindow> navigationInMainWindow, 
            IPublisherScanTask scanTask, 
            IPublisherScanTask fixTask,
            IIdentityProvider identityProvider,
            IProblemRepositoryService problemRepositoryService, 
            string nonAdminMoreInfoTopicId,
            string adminConfirmationRequiredTopicId,
            IProductFeaturesProvider featuresProvider, 
            FeaturePromoModeSelector promoModeSelector,
            ExtendProtectionPromoType protectionPromoType, 
            ExtendProtectionPromoViewModelFactory extendProtectionPromoViewModelFactory,
            TryTierActionViewModelFactory tryTierActionViewModelFactory,
            PurchaseScenarioHolder purchaseScenarioHolder) : 
            base(identityProvider, problemRepositoryService, nonAdminMoreInfoTopicId, adminConfirmationRequiredTopicId)
        {
            // These dependencies are only checked, while the promo selector and purchase holder
            // below use EnsureArgumentIsNotNull, which also returns the value for assignment.
            Guard.ArgumentIsNotNull(navigationInMainWindow);
            Guard.ArgumentIsNotNull(scanTask);
            Guard.ArgumentIsNotNull(fixTask);
            Guard.ArgumentIsNotNull(featuresProvider);
            Guard.ArgumentIsNotNull(extendProtectionPromoViewModelFactory);
            Guard.ArgumentIsNotNull(tryTierActionViewModelFactory);

            _promoModeSelector = Guard.EnsureArgumentIsNotNull(promoModeSelector);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            
            // Must be looked up before TryTierActionViewModel is created below, because that call
            // reads _feature.Id.
            _feature = featuresProvider.GetFeatureById(FeatureId.AntiCryptor);
            _navigationInMainWindow = navigationInMainWindow; 
            ScanTask = scanTask;
            FixTask = fixTask;

            // The command is built after ScanTask, FixTask and _feature are set, because CanFix
            // reads State and PromoMode, and PromoMode needs _feature.
            _fixCommand = new DelegateCommand(OnFix, CanFix);

            // Both child view models are created once and live as long as this view model;
            // navigation events are forwarded to them.
            PromoBannerViewModel = extendProtectionPromoViewModelFactory.CreateSingleItemPromoBanner(protectionPromoType);
            TryTierActionViewModel = tryTierActionViewModelFactory.Create(_feature.Id, protectionPromoType);

            // Subscription comes last, once every field that OnMessage reads (ScanTask, FixTask,
            // navigation) is assigned, so state notifications from either task reach this actor.
            scanTask.Subscribers.Add(this);
            fixTask.Subscribers.Add(this);
        }

        /// <summary>
        /// Режим отображения функции
        /// </summary>
        public FeaturePromoMode PromoMode => _promoModeSelector.GetFeaturePromoMode(_feature.Id, _featureCardType);

        /// <summary>
        /// Вью модель предметного промо
        /// </summary>
        public ExtendProtectionPromoSpecificFeatureViewModel PromoBannerViewModel { get; }

        /// <summary>
        /// Вью модель блока с тем, что в этом уровне защиты недоступно
        /// </summary>
        public TryTierActionViewModel TryTierActionViewModel { get; }

        /// <summary>
        /// Задача поиска проблем
        /// </summary>
        public IPublisherScanTask ScanTask { get; }

        /// <summary>
        /// Задача исправления проблем
        /// </summary>
        public IPublisherScanTask FixTask { get; }

        /// <summary>
        /// Признак, что проблемы исправлены
        /// </summary>
        public bool IsFixed { get; protected set; }

        /// <summary>
        /// Делегат, вызываемый при обновлении состояния
        /// </summary>
        /// <returns>Делегат</returns>
        public StateChanged? OnStateChanged { get; set; }

        /// <summary>
        /// Команда исправления проблем
        /// </summary>
        public ICommand FixCommand => _fixCommand;

        /// <summary>
        /// Действие, после нажатия кнопки исправления проблемы
        /// </summary>
        public Action<IProgressViewModel, TaskProgressViewModel>? OnStartProgress { get; set; }

        /// <summary>
        /// Действие, после успешного/неуспешного исправления проблем
        /// </summary>
        public Action<bool>? OnFixed { get; set; }

        /// <summary>
        /// Обновление информации
        /// </summary>
        protected virtual void UpdateInfo()
        {
            // Re-evaluates whether Fix can run and refreshes the admin confirmation flag;
            // overrides can extend this, and it runs whenever a task stops or UpdateInfoMessage
            // arrives.
            FixCommandChanged();
            RaisePropertyChanged(nameof(IsAdminConfirmationRequired));
        }

        /// <summary>
        /// Изменение команды исправления проблем
        /// </summary>
        protected void FixCommandChanged()
            => _fixCommand.RaiseCanExecuteChanged();

        /// <summary>
        /// Что сделать после перехода в другое состояние
        /// </summary>
        /// <param name="oldSate">Старое состояние</param>
        /// <param name="newState">Новое состояние</param>
        protected override void AfterStateChanged(ViewModelState oldSate, ViewModelState newState)
        {
            // Clearing happens before external listeners are told, so OnStateChanged observes a
            // model that is already emptied for the Reset state.
            if (newState == ViewModelState.Reset)
                Clear();

            OnStateChanged?.Invoke(oldSate, newState);
        }

        /// <summary>
        /// Выполняется, при переходе на страницу
        /// </summary>
        /// <param name="navigationContext">Контекст навигации</param>
        protected override void OnNavigatedTo(Prism.Regions.NavigationContext navigationContext)
        {
            // The scenario is read from the navigation context, gets this page's tag, and is
            // written back so the same context carries the tagged scenario.
            _purchaseScenarioHolder.LoadScenario(navigationContext).AddViewTag(GetScenarioTag());
            _purchaseScenarioHolder.SaveScenario(navigationContext); 
            // Children receive navigation after the scenario is saved, so they see the tagged
            // scenario in the context.
            PromoBannerViewModel.OnNavigatedTo(navigationContext);
            TryTierActionViewModel.OnNavigatedTo(navigationContext);
        }

        /// <summary>
        /// Выполняется, при уходе с страницы
        /// </summary>
        /// <param name="navigationContext">Контекст навигации</param>
        protected override void OnNavigatedFrom(Prism.Regions.NavigationContext navigationContext)
        {
            PromoBannerViewModel.OnNavigatedFrom(navigationContext);
            TryTierActionViewModel.OnNavigatedFrom(navigationContext);
            // Released only after the children have handled leaving the page.
            _purchaseScenarioHolder.ReleaseScenario();
        }

        /// <summary>
        /// Событие отмены лечения
        /// </summary>
        protected void OnCancelFix()
        {
            // Order matters: stop the fix task, block until it is no longer running, refresh the
            // command and admin flag, then replace the page, so the main page is shown only after
            // fixing has actually stopped.
            this.Post(new CancelFixMessage());
            this.Post(new WaitFixStopMessage());
            this.Post(new UpdateInfoMessage());
            this.Post(new ShowSpeedUpComputerPageMessage());
        }

        /// <summary>
        /// Событие при нажатии кнопки исправления
        /// </summary>
        private void OnFix()
        {
            // Fixing is started before the progress page is shown; both go through OnMessage
            // rather than running on the calling thread.
            this.Post(new StartFixMessage());
            this.Post(new ShowFixProgressMessage());
        }

        /// <summary>
        /// Определяет, доступна ли команда нажатия кнопки исправления
        /// </summary>
        /// <returns>Результат операции</returns>
        private bool CanFix() => State == ViewModelState.Filled && PromoMode == FeaturePromoMode.NoPromo;

        #region IRegionMemberHistoryLifetime

        /// <inheritdoc />
        bool IRegionMemberHistoryLifetime.ShouldKeepInHistory => false;

        #endregion IRegionMemberHistoryLifetime

        /// <inheritdoc />
        public override string ToString()
        {
            // The hash code distinguishes separate instances of the same subclass in the trace
            // log.
            return $"{GetType()} State={State} hc={GetHashCode()}";
        }

        #region IActor

        /// <inheritdoc />
        void IActor.OnMessage(Message message)
        {
            // State changes and task Start/Stop calls below rely on running on the actor thread.
            Actor.AssertIsActorThread();

            // Cases are tried top to bottom, so a scan notification going from running to not
            // running is handled by the first case, and one whose new state is Running by the
            // second.
            switch (message)
            {
                // Example: ScanTask going Running to Completed matches here, and only UpdateInfo
                // runs; this case itself does not change State.
                case Services.Scan.Common.Messages.TaskProfileStateChanged taskProfileStateChangedMessage
                    when taskProfileStateChangedMessage.Task == ScanTask && taskProfileStateChangedMessage.OldState.IsRunning() && !taskProfileStateChangedMessage.NewState.IsRunning():
                    Tracer.TraceInformation($"OnMessage [{message}] State={State}");
                    UpdateInfo();
                    break;
                // Also covers a scan started elsewhere, so the page enters Scan even without
                // StartSearchMessage.
                case Services.Scan.Common.Messages.TaskProfileStateChanged taskProfileStateChangedMessage
                    when taskProfileStateChangedMessage.Task == ScanTask && taskProfileStateChangedMessage.NewState == ProfileState.Running:
                    Tracer.TraceInformation($"OnMessage [{message}] State old={State} new=Scan");
                    State = ViewModelState.Scan;
                    break;
                // Only a fix task entering Running moves the page into Fixing; other fix states
                // are handled by the next case or ignored.
                case Services.Scan.Common.Messages.TaskProfileStateChanged taskProfileStateChangedMessage
                    when taskProfileStateChangedMessage.Task == FixTask && taskProfileStateChangedMessage.NewState == ProfileState.Running:
                    {
                        Tracer.TraceInformation($"OnMessage [{message}] State old={State} new=Fixing");
                        State = ViewModelState.Fixing;
                        break;
                    }
                // Property pattern: FixTask reaching Completed, Failed or Stopped refreshes the
                // page; any other new state of FixTask falls through to default and is only
                // logged.
                case Services.Scan.Common.Messages.TaskProfileStateChanged
                    {
                        NewState: ProfileState.Completed or ProfileState.Failed or ProfileState.Stopped
                    } taskProfileStateChangedMessage
                    when taskProfileStateChangedMessage.Task == FixTask:
                    {
                        Tracer.TraceInformation($"OnMessage [{message}]");
                        UpdateInfo();
                        break;
                    }
                case StartFixMessage startFixMessage:
                    Tracer.TraceInformation($"OnMessage [{startFixMessage}] State={State}");
                    // The subclass decides how fixing starts; this handler only logs and
                    // delegates.
                    StartFix();
                    break;
                case ShowFixProgressMessage showFixProgressMessage:
                    Tracer.TraceInformation($"OnMessage [{showFixProgressMessage}] State={State}");
                    // The subclass navigates to its fix report page.
                    ShowFixProgress();
                    break;
                case CancelFixMessage cancelFixMessage:
                    {
                        Tracer.TraceInformation($"OnMessage [{cancelFixMessage}] State={State}");
                        // wasRunning is recorded before Stop only for the log line; waiting for
                        // the task to finish is left to WaitFixStopMessage.
                        bool wasRunning = FixTask.IsRunning;
                        PragueErrorCode errorCode = FixTask.Stop();
                        Tracer.TraceInformation($"StopFix FixTask.Stop() returns {errorCode} wasRunning={wasRunning}");
                        break;
                    }
                case ShowSpeedUpComputerPageMessage showSpeedUpComputerPageMessage:
                    Tracer.TraceInformation($"OnMessage [{showSpeedUpComputerPageMessage}] State={State} navigate to SpeedUpComputerPage");
                    // Runs synchronously on the UI thread and replaces the current view with the
                    // main page, passing no navigation parameters.
                    Executers.InUiSync(() => _navigationInMainWindow.Value.ShowInMainWindow<SpeedUpComputerPage>(null, null, null, ShowViewMode.Replace));
                    break;
                case CancelScanMessage cancelScanMessage:
                    {
                        Tracer.TraceInformation($"OnMessage [{cancelScanMessage}] State={State}");
                        // Same pattern as cancelling a fix: capture the running flag, stop, and
                        // log the returned code in both text and 8-digit hex.
                        bool wasRunning = ScanTask.IsRunning;
                        var pragueErrorCode = ScanTask.Stop();
                        Tracer.TraceInformation($"Stop ScanTask.Stop() PragueErrorCode={pragueErrorCode} ({(int)pragueErrorCode:x8}) wasRunning={wasRunning}");
                        break;
                    }
                case WaitScanStopMessage waitScanStopMessage:
                    Tracer.TraceInformation($"OnMessage [{waitScanStopMessage}] State={State} navigate to SpeedUpComputerPage");
                    // Polls every 350 ms while blocking the actor thread, so no other message is
                    // processed until the scan task reports it is not running.
                    while (ScanTask.IsRunning)
                    {
                        Tracer.TraceInformation($"OnMessage [{waitScanStopMessage}] Waiting for the task to stop");
                        System.Threading.Thread.Sleep(350); // Милисекунды
                    }
                    // Reset is set only after the task has stopped, and AfterStateChanged then
                    // calls Clear on that transition.
                    State = ViewModelState.Reset;
                    Tracer.TraceInformation($"OnMessage [{message}] task stopped ProfileState={ScanTask.ProfileState}");
                    break;
                case WaitFixStopMessage waitFixStopMessage:
                    Tracer.TraceInformation($"OnMessage [{waitFixStopMessage}] State={State}");
                    // Same polling as for the scan task, but State is left unchanged; OnCancelFix
                    // follows this with UpdateInfoMessage and navigation.
                    while (FixTask.IsRunning)
                    {
                        Tracer.TraceInformation($"OnMessage [{waitFixStopMessage}] Waiting for the task to stop FixTask={FixTask}");
                        System.Threading.Thread.Sleep(350); // Милисекунды
                    }
                    Tracer.TraceInformation($"OnMessage [{message}] task stopped ProfileState={FixTask.ProfileState}");
                    break;
                case UpdateInfoMessage updateInfoMessage:
                    Tracer.TraceInformation($"OnMessage [{updateInfoMessage}]");
                    // Posted by OnCancelFix after the fix task has stopped, so the fix command is
                    // re-evaluated against the final state.
                    UpdateInfo();
                    break;
                case StartSearchMessage startSearchMessage:
                    Tracer.TraceInformation($"OnMessage [{startSearchMessage}]");
                    // The subclass hook runs first, then IsFixed is cleared so a new scan never
                    // shows the previous fix result.
                    StartSearch();
                    IsFixed = false;
                    var errorCode = ScanTask.Start();
                    // State moves to Scan only on Success; on any other code State stays as it was
                    // and the error is logged with the code in 8-digit hex.
                    if (errorCode == PragueErrorCode.Success)
                    {
                        State = ViewModelState.Scan;
                        Tracer.TraceInformation($"OnMessage [{startSearchMessage}] task started ProfileState={ScanTask.ProfileState}");
                    }
                    else
                    {
                        Tracer.TraceError($"OnMessage [{startSearchMessage}] task NOT started ProfileState={ScanTask.ProfileState} PragueErrorCode={errorCode} (0x{(int)errorCode:x8})");
                    }
                    break;
                default:
                    // Messages not matched above, including scan or fix notifications in other
                    // states, are logged with the current State and otherwise ignored.
                    Tracer.TraceInformation($"OnMessage ignored: [{message}] State={State}");
                    break;
            }
        }

        #endregion

        #region ScreenshottingTestsRunner

        /// <summary>
        /// Запускает страницу для снимков.
        /// </summary>
        public void ScreenshottingInit() => Actor.OnActorThread(() => State = ViewModelState.Scan);

        /// <summary>
        /// Заполняет страницу информацией о выполнении, аналогично тому, что её должны заполнить после завершения выполнения задачи.
        /// </summary>
        public void ScreenshottingSetFiledState()
        {
            // Set directly on the calling thread before UpdateInfo is queued on the actor thread,
            // so the refreshed page has a stop time to show.
            StoppedAt = DateTime.Now; // for screenshot tests only
            Actor.OnActorThread(() =>
            {
                UpdateInfo();
            });
        }

        /// <summary>
        /// Переходит на страницу с индикацией хода исправления.
        /// </summary>
        public void ScreenshottingSetFixProgress()
        {
            // Uses the same path as pressing the fix button, posting StartFixMessage and
            // ShowFixProgressMessage.
            OnFix();
        }
        #endregion ScreenshottingTestsRunner
    }
}
