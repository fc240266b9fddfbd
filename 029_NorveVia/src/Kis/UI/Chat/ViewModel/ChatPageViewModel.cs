/*
 * Runs a chat page whose conversation is driven by a swappable IChatLogic. On each navigation to
 * the page, OnNavigatedTo reads the scenario and its context from the region parameters, picks a
 * main window visual state, and starts with a hello logic. FinishCurrentLogic then replaces the
 * hello logic with the logic for that scenario. When a later logic finishes, the page can advance
 * along ChatLogicSequence, but only to logics whose availability check passes; otherwise it
 * navigates away. The same object also serves popup requests for the logics, intercepts window
 * closing and navigation away, and adjusts statistics and technical ids while the chat is active.
 */
using NorveVia.Kis.UI.Agreements.Messages.ViewModels;
using NorveVia.Kis.UI.Agreements.Tfu.Chat.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Onboarding;
using NorveVia.Kis.UI.Services.HybridActivation;
using NorveVia.Kis.UI.Services.OnBoarding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using IActivationLicenseChatEventsHandler = NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services.IActivationChatEventsHandler;
using IBasePopupController = NorveVia.Kis.UI.Chat.Services.IPopupController;
using IChatController = NorveVia.Kis.UI.Chat.Services.IChatController;
using LicenseActivationLogic = NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic.LicenseActivationLogic;

namespace NorveVia.Kis.UI.Chat.ViewModel;

[UiEventStatistics(ViewType = UiStatisticsViewType.Chat)]
public sealed class ChatPageViewModel : BaseViewModel,
                                        IChatController,
                                        IBasePopupController,
                                        IActivationLicenseChatEventsHandler,
                                        IUiEventStatisticsPreprocessor,
                                        IMainWindowVisualStateAware,
                                        IMainWindowVisualStateUpdateAware,
                                        INavigationAware,
                                        IRegionMemberHistoryLifetime,
                                        IConfirmNavigationRequest,
                                        ICommandTechnicalIdModifier
{
    /// <summary>
    /// Keys under which the navigation parameters are stored. OnNavigatedTo extracts the values
    /// through _parametersRetriever.
    /// </summary>
    public const string ChatScenarioParameterName = "chatScenario";
    public const string ActivationScenarioContextParameterName = "activationScenarioContext";
    public const string ActivationScenarioKeepStateParameterName = "activationScenarioKeepState";
    public const string UcpConnectionScenarioContextParameterName = "ucpConnectionScenarioContext";

    /// <summary>
    /// True only when the TFU wizard mode is Tfu. This value is the availability check for
    /// switching to TfuMessagesLogic.
    /// </summary>
    private readonly bool _isTfuScenario;
    private readonly string _chatPageTechnicalId;
    private readonly RegionContextParametersRetriever _parametersRetriever;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;
    private readonly IChatLogicFactory _chatLogicFactory;
    /// <summary>
    /// These services are wrapped in Lazy, so each one is resolved the first time its Value is
    /// read, not when the page is constructed.
    /// </summary>
    private readonly Lazy<ViewNavigator> _navigator;
    private readonly Lazy<ShowProductWindowStartupAction> _showProductWindowStartupAction;
    private readonly Lazy<LicenseActivationStateObserver> _activationStateObserver;
    private readonly Lazy<IOnboardingLifetime> _onboardingLifetime;
    private readonly BackNavigationService _backNavigationService;
    private readonly UcpScenarioRejectedEventsSubscription _ucpScenarioRejected;

    /// <summary>
    /// Availability checks keyed by logic type. LicenseActivationLogic has no entry, so
    /// TrySwitchChatLogic and CanSwitchChatLogic never choose it as a target.
    /// </summary>
    private readonly Dictionary<Type, Func<bool>> _chatLogicAvailabilityDictionary;
    /// <summary>
    /// Factories for switch targets. A factory may return null, and TrySwitchChatLogic then moves
    /// on to the next type in the sequence.
    /// </summary>
    private readonly Dictionary<Type, Func<IChatLogic>> _chatLogicSwitchDictionary;

    /// <summary>
    /// Holds the initial configuration from the service until SwitchToVisualState replaces it.
    /// GetDesiredMainWindowVisualState returns whichever one is current.
    /// </summary>
    private MainWindowVisualStateConfiguration _mainWindowVisualState;
    private ChatScenario _chatScenario;
    private LicenseActivationContext _licenseActivationContext;
    private UcpConnectionChatParameters _ucpConnectionParameters;
    private PurchaseScenario _purchaseScenario;
    /// <summary>
    /// True from the end of a successful OnNavigatedTo until OnNavigatedFrom. The closing,
    /// navigate-away and navigated-from handlers do nothing while it is false.
    /// </summary>
    private bool _isActive;
    private bool _isCloseFlag;

    /// <summary>
    /// Order in which logics can follow one another. GetSwitchPossibleLogics returns only the types
    /// after the current one, so from TfuMessagesLogic the only candidate is OnBoardingLogic. If
    /// the current type is not listed, as with HelloLogic, the result is empty.
    /// </summary>
    private static readonly Type[] ChatLogicSequence = new[]
    {
        typeof(LicenseActivationLogic),
        typeof(TfuMessagesLogic),
        typeof(OnBoardingLogic),
    };

    public ChatPageViewModel(MainWindowVisualStateService mainWindowVisualStateService,
                             RegionContextParametersRetriever parametersRetriever,
                             PurchaseScenarioHolder purchaseScenarioHolder,
                             UcpScenarioRejectedEventsSubscription ucpScenarioRejected,
                             KisUiEventFactory uiEventFactory,
                             IUiEventSender uiEventSender,
                             IChatLogicFactory chatLogicFactory,
                             Lazy<ViewNavigator> navigator,
                             Lazy<ShowProductWindowStartupAction> showProductWindowStartupAction,
                             Lazy<LicenseActivationStateObserver> activationStateObserver,
                             Lazy<IOnboardingLifetime> onboardingLifetime,
                             Lazy<ISilentUpdateService> silentUpdateService,
                             ITechnicalIdFactory technicalIdFactory,
                             IBrowserInitializer browserInitializer,
                             BackNavigationService backNavigationService) : base("Chat")
    {
        Guard.ArgumentIsNotNull(mainWindowVisualStateService);
        Guard.ArgumentIsNotNull(parametersRetriever);
        Guard.ArgumentIsNotNull(purchaseScenarioHolder);
        Guard.ArgumentIsNotNull(uiEventFactory);
        Guard.ArgumentIsNotNull(uiEventSender);
        Guard.ArgumentIsNotNull(chatLogicFactory);
        Guard.ArgumentIsNotNull(navigator);
        Guard.ArgumentIsNotNull(showProductWindowStartupAction);
        Guard.ArgumentIsNotNull(activationStateObserver);
        Guard.ArgumentIsNotNull(onboardingLifetime);
        Guard.ArgumentIsNotNull(silentUpdateService);
        Guard.ArgumentIsNotNull(browserInitializer);
        Guard.ArgumentIsNotNull(backNavigationService);
        Guard.ArgumentIsNotNull(ucpScenarioRejected);

        _parametersRetriever = parametersRetriever;
        _purchaseScenarioHolder = purchaseScenarioHolder;
        _uiEventFactory = uiEventFactory;
        _uiEventSender = uiEventSender;
        _chatLogicFactory = chatLogicFactory;
        _navigator = navigator;
        _showProductWindowStartupAction = showProductWindowStartupAction;
        _activationStateObserver = activationStateObserver;
        _onboardingLifetime = onboardingLifetime;
        _backNavigationService = backNavigationService;
        _ucpScenarioRejected = ucpScenarioRejected;

        // Mode None sets IsStartAfterTfu to false and any other mode sets it to true. Only the Tfu
        // mode marks this as a TFU scenario.
        var tfuMode = silentUpdateService.Value.GetTfuWizardMode();
        IsStartAfterTfu = tfuMode != TfuWizardMode.None;
        _isTfuScenario = tfuMode == TfuWizardMode.Tfu;
        Tracer.TraceInformation($"TfuWizardMode: {tfuMode}, IsStartAfterTfu: {IsStartAfterTfu}, IsTfuScenario: {_isTfuScenario}");

        _chatPageTechnicalId = technicalIdFactory.CreateViewModelTechnicalId(this);

        ClosingWindowCommand = new DelegateCommand<CancelEventArgs>(OnClosingWindow);

        // The lambdas run on every check, so onboarding availability is queried at switch time,
        // not at construction.
        _chatLogicAvailabilityDictionary = new Dictionary<Type, Func<bool>>
        {
            [typeof(TfuMessagesLogic)] = () => _isTfuScenario,
            [typeof(OnBoardingLogic)] = () => _onboardingLifetime.Value.IsOnboardingAvailable(),
        };

        // Each switch creates a new logic instance. The onboarding entry can return null; see
        // GetOnboardingLogic.
        _chatLogicSwitchDictionary = new Dictionary<Type, Func<IChatLogic>>
        {
            [typeof(TfuMessagesLogic)] = () => _chatLogicFactory.CreateTfuLogic(this, this),
            [typeof(OnBoardingLogic)] = GetOnboardingLogic,
        };

        // Starts from the service's current visual state and type until a scenario picks its own
        // state.
        _mainWindowVisualState = new MainWindowVisualStateConfiguration(mainWindowVisualStateService.VisualState, this, mainWindowVisualStateService.VisualType);
        // The browser warm-up starts at construction, before any navigation or popup request.
        browserInitializer.StartWarmup();

        // Returns null when the onboarding scenario cannot be started. This makes
        // TrySwitchChatLogic skip onboarding instead of switching to it.
        IChatLogic GetOnboardingLogic()
        {
            if (!_onboardingLifetime.Value.TryBeginOnboardingScenario())
            {
                return null;
            }

            return _chatLogicFactory.CreateOnboardingLogic(this);
        }
    }

    #region View Props

    /// <summary>
    /// Null before the first navigation and after OnNavigatedFrom. The setter does not notify, so
    /// each assignment site raises PropertyChanged itself.
    /// </summary>
    public IChatLogic Logic { get; private set; }

    public ICommand ClosingWindowCommand { get; }

    public ConfirmationRequest<ChatConfirmationObject> ContinueScenarioConfirmationRequest { get; } = new ConfirmationRequest<ChatConfirmationObject>();
    public InteractionRequest AgreementForReadPopupRequest { get; } = new InteractionRequest();
    public InteractionRequest BrowserPopupRequest { get; } = new InteractionRequest();
    public InteractionRequest ReceiveUcpRejectedRequest { get; } = new InteractionRequest();

    /// <summary>
    /// Set by IChatController.Close. Once it is true, OnClosingWindow returns immediately.
    /// Notification is raised only when the value actually changes.
    /// </summary>
    public bool IsCloseFlag
    {
        get => _isCloseFlag;
        private set
        {
            if (_isCloseFlag != value)
            {
                _isCloseFlag = value;
                RaisePropertyChanged();
            }
        }
    }

    #endregion


    #region Assistant configuration

    public bool ShouldKeepInHistory { get; } = false;

    public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() => _mainWindowVisualState;

    /// <summary>
    /// Raised by SwitchToVisualState with the new configuration.
    /// </summary>
    public event DataEventHandler<MainWindowVisualStateConfiguration> MainWindowVisualStateUpdateRequested;

    #endregion


    #region State

    public bool IsStartAfterTfu { get; }
    /// <summary>
    /// Checks only availability. It does not call the switch factory, so a true result does not
    /// guarantee that TrySwitchChatLogic succeeds; for example, onboarding may be available but
    /// TryBeginOnboardingScenario may fail.
    /// </summary>
    public bool CanSwitchChatLogic()
    {
        if (Logic == null)
        {
            Tracer.TraceInformation("Can't switch chat logic since current logic is already null");
            return false;
        }

        foreach (var logicType in GetSwitchPossibleLogics())
        {
            if (_chatLogicAvailabilityDictionary.TryGetValue(logicType, out var getAvailabilityFunc))
            {
                var isAvailable = getAvailabilityFunc();
                if (isAvailable)
                {
                    Tracer.TraceInformation($"Can switch chat logic to '{logicType.Name}'");
                    return true;
                }
            }
        }

        Tracer.TraceInformation("Can't switch chat logic since there is no logic to switch to");
        return false;
    }

    /// <summary>
    /// Picks the first later type in the sequence whose availability check passes and whose factory
    /// returns a non-null logic. Example: from LicenseActivationLogic with _isTfuScenario false,
    /// TFU is skipped and onboarding is tried.
    /// </summary>
    public bool TrySwitchChatLogic()
    {
        if (Logic == null)
        {
            Tracer.TraceInformation("Skip switching chat logic since current logic is already null");
            return false;
        }
        foreach (var logicType in GetSwitchPossibleLogics())
        {
            if (!_chatLogicAvailabilityDictionary.TryGetValue(logicType, out var getAvailabilityFunc)
                || !getAvailabilityFunc())
            {
                continue;
            }

            if (_chatLogicSwitchDictionary.TryGetValue(logicType, out var switchFunc))
            {
                var chatLogic = switchFunc();
                if (chatLogic != null)
                {
                    Tracer.TraceInformation($"Switch chat logic to '{chatLogic.GetType().Name}'");
                    Logic = chatLogic;
                    RaisePropertyChanged(nameof(Logic));
                    return true;
                }
            }
        }

        Tracer.TraceInformation("Skip chat logic switch since there is no logic to switch to");
        return false;
    }

    #endregion


    #region Events

    /// <summary>
    /// Does nothing when navigateFromChatOrSwitchLogic is false. If the scenario failed, the page
    /// leaves without trying a switch. If it succeeded, a successful switch keeps the user in the
    /// chat, and a failed switch leaves.
    /// </summary>
    void IActivationLicenseChatEventsHandler.OnCompleteScenario(bool navigateFromChatOrSwitchLogic, bool isSuccesfully)
    {
        if (navigateFromChatOrSwitchLogic)
        {
            if (!isSuccesfully || !TrySwitchChatLogic())
            {
                NavigateFromActivationChat();
            }
        }
    }

    /// <summary>
    /// canNavigateBack is passed on here. The completion path uses the default of false, so it
    /// never goes back through history.
    /// </summary>
    void IActivationLicenseChatEventsHandler.OnCanceledScenario(bool canNavigateBack) => NavigateFromActivationChat(canNavigateBack);

    #endregion


    #region IChatController

    void IChatController.Close() => IsCloseFlag = true;

    /// <summary>
    /// A finished hello logic hands over to the scenario logic. Any other finished logic advances
    /// along the sequence, and if no switch happens, the startup window or dashboard is shown.
    /// </summary>
    public void FinishCurrentLogic()
    {
        if (Logic is HelloLogic)
        {
            SwitchLogicAfterHello();
        }
        else if (!TrySwitchChatLogic())
        {
            _showProductWindowStartupAction.Value.ShowStartupWindowOrDashboard();
        }
    }

    #endregion


    #region INavigationAware

    /// <summary>
    /// Returning false tells Prism never to reuse this existing view instance for a new navigation
    /// request.
    /// </summary>
    bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => false;

    /// <summary>
    /// The chat-closed event reads Logic.LastSignificantMessage, so it must be sent before Logic is
    /// cleared. The rest undoes OnNavigatedTo's registrations. The _isActive guard makes repeated
    /// calls no-ops.
    /// </summary>
    void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
    {
        if (!_isActive)
        {
            Tracer.TraceWarning("Chat is deactivated: skip further OnNavigatedFrom calls");
            return;
        }

        var eventArgs = _uiEventFactory.CreateChatClosedEvent(this, Logic.LastSignificantMessage);
        _uiEventSender.Send(eventArgs);

        _isActive = false;
        Logic = null;
        RaisePropertyChanged(nameof(Logic));

        _ucpScenarioRejected.OnUcpScenarioRejectedEvent -= OnUcpScenarioRejected;

        _uiEventSender.UnregisterStatisticsPreprocessor(this);
    }

    void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
    {
        // valid value must be extracted on navigating
        _chatScenario = _parametersRetriever.ExtractParameter<ChatScenario>(ChatScenarioParameterName);
        Tracer.TraceInformation($"Run hello logic before switch to {_chatScenario} scenario");
        switch (_chatScenario)
        {
            case ChatScenario.Activation:
                // The window frame is kept when a startup check is still pending. Otherwise the
                // activation chat is shown frameless.
                bool shouldCheckStartup = _showProductWindowStartupAction.Value.NeedCheckStartup;
                SwitchToVisualState(shouldCheckStartup ? MainWindowVisualState.Default : MainWindowVisualState.WindowFrameless);

                _licenseActivationContext = _parametersRetriever.ExtractParameter<LicenseActivationContext>(ActivationScenarioContextParameterName);

                // The purchase scenario is loaded only for an already started scenario.
                // SwitchLogicAfterHello requires it in exactly that case.
                if (_licenseActivationContext.IsScenarioStarted)
                {
                    _purchaseScenario = _purchaseScenarioHolder.LoadScenario(navigationContext);
                }

                break;
            case ChatScenario.Tfu:
                SwitchToVisualState(MainWindowVisualState.Default);
                break;
            case ChatScenario.Onboarding:
                SwitchToVisualState(MainWindowVisualState.Default);
                break;
            case ChatScenario.UcpConnection:
                SwitchToVisualState(MainWindowVisualState.WindowFrameless);
                _ucpConnectionParameters = _parametersRetriever.ExtractParameter<UcpConnectionChatParameters>(UcpConnectionScenarioContextParameterName);
                break;
            // An unknown scenario throws before any subscription or registration, so _isActive
            // stays false.
            default:
                throw new UnexpectedValueException(_chatScenario);
        }

        _uiEventSender.RegisterStatisticsPreprocessor(this);

        // Every navigation starts with the hello logic. The scenario logic is created later by
        // FinishCurrentLogic.
        Logic = _chatLogicFactory.CreateHelloLogic(this);
        RaisePropertyChanged(nameof(Logic));

        _ucpScenarioRejected.OnUcpScenarioRejectedEvent += OnUcpScenarioRejected;

        // Set last so the guarded handlers only run after setup has completed.
        _isActive = true;
    }

    #endregion


    #region IBasePopupController

    void IBasePopupController.ShowAgreementForRead(AgreementInteractionObject agreementConfirmationObject, Action onClosed)
    {
        Guard.ArgumentIsNotNull(agreementConfirmationObject);
        Guard.ArgumentIsNotNull(onClosed);

        AgreementForReadPopupRequest.Raise(agreementConfirmationObject, onClosed);
    }

    void IBasePopupController.ConfirmContinueScenario(ChatConfirmationObject confirmationObject, Action onConfirm, Action onDiscard)
    {
        Guard.ArgumentIsNotNull(confirmationObject);
        Guard.ArgumentIsNotNull(onConfirm);
        Guard.ArgumentIsNotNull(onDiscard);

        ContinueScenarioConfirmationRequest.Raise(confirmationObject, onConfirm, onDiscard);
    }

    void IBasePopupController.ShowBrowser(BrowserInteractionObject browserInteractionObject)
    {
        Guard.ArgumentIsNotNull(browserInteractionObject);

        // The local handler detaches itself on the first Closed event and then closes the popup,
        // so the same object does not keep a handler on this page.
        browserInteractionObject.Closed += BrowserClosedHandler;

        BrowserPopupRequest.Raise(browserInteractionObject);

        void BrowserClosedHandler()
        {
            Tracer.TraceInformation($"BrowserPopup ({browserInteractionObject.GetType().Name}) closed");
            browserInteractionObject.Closed -= BrowserClosedHandler;

            BrowserPopupRequest.Close();
        }
    }


    #endregion


    public void ResetStartupActionCheckedState() => _showProductWindowStartupAction.Value.UpdateNeedCheckStartup();

    /// <summary>
    /// Replaces the stored configuration and notifies subscribers. Later calls to
    /// GetDesiredMainWindowVisualState return the new value.
    /// </summary>
    public void SwitchToVisualState(MainWindowVisualState visualState)
    {
        _mainWindowVisualState = new MainWindowVisualStateConfiguration(visualState, this);
        MainWindowVisualStateUpdateRequested?.Invoke(this, new DataEventArgs<MainWindowVisualStateConfiguration>(_mainWindowVisualState));
    }

    #region Private
    /// <summary>
    /// Asks the current logic whether the window may close, and sets e.Cancel to the opposite of
    /// its answer. Closing while still in hello cancels any started activation. The click statistic
    /// is sent whenever the page is active and not flagged to close, even when closing is
    /// cancelled.
    /// </summary>
    private void OnClosingWindow(CancelEventArgs e)
    {
        if (!_isActive || IsCloseFlag)
        {
            return;
        }

        Tracer.TraceInformation("Closing window");

        if (Logic != null)
        {
            Logic.OnChatClosing(out bool canClose);

            if (canClose && Logic is HelloLogic)
            {
                CancelActiveScenario();
            }

            e.Cancel = !canClose;
        }

        var commandInfo = new CommandInfo(ClosingWindowCommand, nameof(ClosingWindowCommand), this);
        var clickEvent = _uiEventFactory.CreateClickEvent(commandInfo);
        _uiEventSender.Send(clickEvent);
    }

    /// <summary>
    /// Acts only for the Activation scenario and does nothing for the others. It cancels the
    /// context's scenario and stops the observer independently, each only if it is running.
    /// </summary>
    private void CancelActiveScenario()
    {
        if (_chatScenario == ChatScenario.Activation)
        {
            Guard.IsNotNull(_licenseActivationContext, nameof(LicenseActivationContext), nameof(_licenseActivationContext));

            if (_licenseActivationContext.IsScenarioStarted)
            {
                _licenseActivationContext.CancelScenario();
            }

            if (_activationStateObserver.Value.IsActivationInProgress)
            {
                _activationStateObserver.Value.StopScenario();
            }
        }
    }

    /// <summary>
    /// Creates the logic for the scenario read in OnNavigatedTo. Each branch assigns Logic, and the
    /// change notification is raised once at the end.
    /// </summary>
    private void SwitchLogicAfterHello()
    {
        Tracer.TraceInformation($"Switch to {_chatScenario} scenario after hello");
        switch (_chatScenario)
        {
            case ChatScenario.Activation:
                var chatLogic = _chatLogicFactory.CreateActivationLogic(this, this);
                // Logic is assigned before Initialize, and PropertyChanged is raised only after
                // the switch, so the view sees the initialized logic.
                Logic = chatLogic;

                Guard.IsNotNull(_licenseActivationContext, nameof(_licenseActivationContext), nameof(_licenseActivationContext));

                if (_licenseActivationContext.IsScenarioStarted)
                {
                    Guard.IsNotNull(_purchaseScenario, nameof(_purchaseScenario), nameof(_purchaseScenario));
                    chatLogic.Initialize(_licenseActivationContext, _purchaseScenario, this);
                }

                // The observer's scenario is started whether or not the activation context had
                // already started.
                _activationStateObserver.Value.StartScenario();
                break;
            case ChatScenario.Tfu:
                Logic = _chatLogicFactory.CreateTfuLogic(this, this);
                break;
            case ChatScenario.Onboarding:
                Logic = _chatLogicFactory.CreateOnboardingLogic(this);
                break;
            case ChatScenario.UcpConnection:
                Guard.IsNotNull(_ucpConnectionParameters, nameof(_ucpConnectionParameters), nameof(_ucpConnectionParameters));
                Logic = _chatLogicFactory.CreateUcpConnectionChatLogic(this, _ucpConnectionParameters, this);
                break;
            default:
                throw new UnexpectedValueException(_chatScenario);
        }

        RaisePropertyChanged(nameof(Logic));
    }

    /// <summary>
    /// Checks in order: a pending startup check shows the startup window or dashboard; otherwise,
    /// if allowed and possible, it goes back; otherwise it opens the account page with no purchase
    /// scenario. Calls made after deactivation are ignored.
    /// </summary>
    private void NavigateFromActivationChat(bool canNavigateBack = false)
    {
        if (!_isActive)
        {
            Tracer.TraceWarning("Chat is deactivated: skip NavigateFromActivationChat calls");
            return;
        }

        if (_showProductWindowStartupAction.Value.NeedCheckStartup)
        {
            _showProductWindowStartupAction.Value.ShowStartupWindowOrDashboard();
        }
        else if (canNavigateBack && _backNavigationService.CanGoBack)
        {
            _backNavigationService.GoBack();
        }
        else
        {
            _navigator.Value.ShowAccountPage(EmptyPurchaseScenario.Instance);
        }
    }

    /// <summary>
    /// Subscribed only between OnNavigatedTo and OnNavigatedFrom. It raises the rejection popup
    /// through InUiAsync.
    /// </summary>
    private void OnUcpScenarioRejected()
    {
        InUiAsync(() => ReceiveUcpRejectedRequest.Raise());
    }

    /// <summary>
    /// Callers check that Logic is not null first, because GetType is called on it. The comparison
    /// uses the exact runtime type.
    /// </summary>
    private IEnumerable<Type> GetSwitchPossibleLogics()
    {
        var currentLogicType = Logic.GetType();

        // skip all logic types before the current
        return ChatLogicSequence.SkipWhile((logicType) => logicType != currentLogicType)
            // skip current logic
            .Skip(1);
    }

    #endregion

    /// <summary>
    /// A license activation logic decides through the callback whether navigation away may
    /// continue. Any other logic lets it proceed at once.
    /// </summary>
    void IConfirmNavigationRequest.ConfirmNavigationRequest(NavigationContext navigationContext, Action<bool> continuationCallback)
    {
        if (Logic is LicenseActivationLogic licenseActivationLogic)
        {
            licenseActivationLogic.OnNavigatedFromChat(continuationCallback);
        }
        else
        {
            continuationCallback(true);
        }
    }

    /// <summary>
    /// A command raised from a dialog footer that shows a ChatConfirmationObject gets that type
    /// appended to its technical id.
    /// </summary>
    void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    {
        if (command.CommandSourceObject is InteractivityDialogFooter { DataContext: ChatConfirmationObject })
        {
            builder.AppendViewType(typeof(ChatConfirmationObject));
        }
    }
}
