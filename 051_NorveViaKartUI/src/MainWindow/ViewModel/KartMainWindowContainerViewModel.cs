/*
 * Extends the shell's main window container view model with this product's commands and dialogs:
 * feedback, onboarding, what's-new and IPM news. Each dialog is shown by raising an interaction
 * request with an object that the nested builder creates from the IoC container, mostly inside
 * Executers.InUiAsync. A request that is already raised is not raised again. Services are held
 * lazily and resolved on first use. The news provider is only created once the module-load stage
 * completes, and until then both news flags read false. Every onboarding run is given extra finish
 * and delay actions that request the activation notification.
 */
using NorveVia.Kart.UI.MainWindow.Onboarding;
using NorveVia.Kart.UI.MainWindow.WhatsNew;
using NorveVia.Kart.UI.Services.Agreement;
using NorveVia.Kart.UI.Services.Notifications;
using NorveVia.Kart.UI.Services.Onboarding;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.MainWindow.ViewModel;
using NorveVia.Kis.UI.Services.DebuggingMechanisms;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Support;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.FileShredderPlugin.ViewModel;
using NorveVia.Platform.UI.Shell.MainWindow.Controls;
using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace NorveVia.Kart.UI.MainWindow.ViewModel
{
    public sealed class KartMainWindowContainerViewModel : MainWindowContainerViewModel
    {
        /// <summary>
        /// Creates interaction objects and the onboarding view model from the container. Values
        /// passed through With are supplied to the object being built.
        /// </summary>
        private readonly InteractionObjectsBuilder _interactionObjectsBuilder;
        /// <summary>
        /// The product environment factory is only called on the first read of KartEdition, not in
        /// the constructor.
        /// </summary>
        private readonly Lazy<ProductEdition> _kartEdition;
        private readonly INotificationsController _notificationsController;
        /// <summary>
        /// These providers are resolved only when a command, callback or property first reads
        /// Value.
        /// </summary>
        private readonly Lazy<IViewNavigator> _viewNavigator;
        private readonly Lazy<IOnboardingAvailibilityProvider> _onboardingAvailibilityProvider;
        private readonly Lazy<OnboardingParametersBuilder> _onboardingParametersBuilderProvider;
        private readonly Lazy<IAgreementsInfoProvider> _agreementsInfoProvider;
        /// <summary>
        /// Stays uncreated until modules have loaded. HasIpmNews and HasUnreadIpmNews test
        /// IsValueCreated, so reading them earlier does not force creation.
        /// </summary>
        private readonly Lazy<IpmNewsProvider> _ipmNewsProvider;

        /// <summary>
        /// Forwards the shell dependencies to the base, validates the product-specific ones, builds
        /// the commands, defers news setup until module loading ends, and subscribes to
        /// notifications.
        /// </summary>
        public KartMainWindowContainerViewModel(
            LoadModulesStage loadModulesStage,
            ProductType productType,
            ProgressTaskBarServiceInitializer progressTaskBarServiceInitializer,
            Func<IMainWindowNavigationController> windowNavigationController,
            Func<IShellMainWindowNavigationController> shellNavigationController,
            Func<IProductNameProvider> productNameProvider,
            Func<NorveVia.Kis.UI.MainWindow.Services.IMenuItemsProvider> menuItemsProvider,
            Func<IDebuggingMechanismsService> debuggingMechanismsService,
            Func<NorveVia.UI.Core.OptionalService<ProductInformationViewModel>> productInformationViewModel,
            Func<MainWindowVisualStateService> mainWindowVisualStateService,
            Func<MainWindowHelpStateService> mainWindowHelpStateService,
            Func<ISettingsSavedNotifier> settingsSavedNotifier,
            IMainWindowServicesInitializationStage mainWindowServicesInitializationStage,
            Func<MainWindowSearchViewModel> mainWindowSearchFocusViewModel,
            ISelectionMenuItemService selectionMenuItemService,
            FileShredderPluginConnectorViewModel fileShredderViewModel,
            ITimesProvider timesProvider,
            Func<ProductEnvironment> productEnvironmentFactory,
            INotificationsController notificationsController,
            Lazy<IViewNavigator> viewNavigator,
            Lazy<IOnboardingAvailibilityProvider> onboardingAvailibilityProvider,
            Lazy<OnboardingParametersBuilder> onboardingParametersBuilderProvider,
            Lazy<IAgreementsInfoProvider> agreementsInfoProvider,
            Lazy<IpmNewsProvider> ipmNewsProvider,
            NorveVia.UI.Framework.IoC.IUnityContainer container)
            : base(loadModulesStage,
                 productType,
                 progressTaskBarServiceInitializer,
                 windowNavigationController,
                 shellNavigationController,
                 productNameProvider,
                 menuItemsProvider,
                 debuggingMechanismsService,
                 productInformationViewModel,
                 mainWindowVisualStateService,
                 mainWindowHelpStateService,
                 mainWindowServicesInitializationStage,
                 mainWindowSearchFocusViewModel,
                 settingsSavedNotifier,
                 selectionMenuItemService,
                 fileShredderViewModel,
                 timesProvider)
        {
            _notificationsController = Guard.EnsureArgumentIsNotNull(notificationsController, nameof(notificationsController));
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _onboardingAvailibilityProvider = Guard.EnsureArgumentIsNotNull(onboardingAvailibilityProvider,nameof(onboardingAvailibilityProvider));
            _onboardingParametersBuilderProvider = Guard.EnsureArgumentIsNotNull(onboardingParametersBuilderProvider,nameof(onboardingParametersBuilderProvider));
            _agreementsInfoProvider = Guard.EnsureArgumentIsNotNull(agreementsInfoProvider, nameof(agreementsInfoProvider));
            _ipmNewsProvider = Guard.EnsureArgumentIsNotNull(ipmNewsProvider, nameof(ipmNewsProvider));

            _interactionObjectsBuilder = new InteractionObjectsBuilder(container);
            // Only the factory reference is checked here. Its result is checked nowhere before
            // KartEdition reads it.
            Guard.ArgumentIsNotNull(productEnvironmentFactory, nameof(productEnvironmentFactory));
            _kartEdition = new Lazy<ProductEdition>(() => productEnvironmentFactory().KartEdition);

            // The dashboard command resolves the navigator each time it executes rather than at
            // construction.
            ShowFeedbackCommand = new DelegateCommand(ShowFeedbackDialog);
            ShowUrlFeedbackCommand = new DelegateCommand(ShowUrlFeedbackDialog);
            ShowDashboardCommand = new DelegateCommand(() => _viewNavigator.Value.ShowDashboard());
            ShowCustomOnboardingCommand = new DelegateCommand(ShowCustomOnboading);
            ShowIpmNews = new DelegateCommand(ShowIpmNewsHandler);

            loadModulesStage.ContinueWith(() =>
            {
                // Reading Value creates the provider here, so the subscription below and the
                // property notification see a live instance. Bindings then re-read both news
                // flags, which were false until this point.
                _ = _ipmNewsProvider.Value;
                SubscribeOnIpmNews();
                RaisePropertyChanged(nameof(HasIpmNews), nameof(HasUnreadIpmNews));
            });

            // Feedback notifications are handled from construction on, through a weak handler.
            SubscribeOnNotifications();
        }

        public ICommand ShowFeedbackCommand { get; }
        public ICommand ShowUrlFeedbackCommand { get; }
        public ICommand ShowDashboardCommand { get; }
        public ICommand ShowCustomOnboardingCommand { get;}

        public ICommand ShowIpmNews { get; }
        public ProductEdition KartEdition => _kartEdition.Value;
        /// <summary>
        /// False before the provider exists, and also false when it reports a NewsCount of zero.
        /// </summary>
        public bool HasIpmNews => _ipmNewsProvider.IsValueCreated && _ipmNewsProvider.Value.NewsCount > 0;
        public bool HasUnreadIpmNews => _ipmNewsProvider.IsValueCreated && _ipmNewsProvider.Value.HasUnreadNews;
        /// <summary>
        /// Shows the product's own help entry, hides the shell's help, and hides the My Account
        /// command.
        /// </summary>
        public override bool IsKartHelpVisible => true;
        public override bool ShouldHideShowMyAccountCommand => true;
        public override bool IsHelpVisible => false;

        /// <summary>
        /// Always starts from advice number 1. The request is raised asynchronously on the UI
        /// thread, so nothing is shown yet when this returns.
        /// </summary>
        public void ShowOnboarding(OnboardingParameters onboardingParameters)
        {
            Tracer.TraceMethodStart();
            RaiseOnboardingRequest(onboardingParameters, 1);
        }
        
        /// <summary>
        /// Offers to resume an interrupted onboarding. Accepting continues from the last stored
        /// advice number with default parameters. Declining sets the state to
        /// PostponedUntilProductRestart.
        /// </summary>
        public void ShowOnboardingInterrupted()
        {
            Tracer.TraceMethodStart();
            Executers.InUiAsync(() =>
            {
                // A second call while this dialog is raised only logs a warning.
                if (ShowOnboardingInterruptedRequest.IsRaised)
                {
                    Tracer.TraceMethodWarning($"{nameof(ShowOnboardingInterruptedRequest)} already started");
                    return;
                }
                ShowOnboardingInterruptedRequest.Raise(new OnboardingInterruptedInteractionObject(
                    () => ContinueOnboarding(_onboardingParametersBuilderProvider.Value.CreateDefaultParameters()),
                    () => _onboardingAvailibilityProvider.Value.SetState(OnboardingState.PostponedUntilProductRestart)));
            });
        }

        public void CloseAllOnboardingDialogs()
        {
            ShowOnboardingRequest.Close();
            ShowOnboardingInterruptedRequest.Close();
        }
        
        /// <summary>
        /// The returned task completes when the what's-new window reports Decided. It is cancelled
        /// if the window is already open. The promoted-feature list holds a single default
        /// WhatsNewFeatures value.
        /// </summary>
        public Task ShowWhatsNewWindow()
        {
            Tracer.TraceMethodStart();
            return ShowWhatsNewWindow(
                default(WhatsNewFeatures));
        }

        /// <summary>
        /// Only Feedback notifications are handled. The main window is shown before the feedback
        /// dialog is requested, and every other notification type is ignored.
        /// </summary>
        private void OnNotificationReceived(NotificationType notificationType)
        {
            switch (notificationType)
            {
                case NotificationType.Feedback:
                    _viewNavigator.Value.ShowMainWindow();
                    ShowFeedbackDialog();
                    break;
            }
        }
        /// <summary>
        /// Wraps the caller's finish and delay actions so each also requests the registration
        /// notification. It then raises the onboarding request with those parameters and the
        /// starting advice number.
        /// </summary>
        private void RaiseOnboardingRequest(OnboardingParameters onboardingParameters,
                                            int startAdviceNumber)
        {
            Executers.InUiAsync(() =>
            {
                // The new request is dropped, not queued, while one is open, and the passed
                // parameters are discarded.
                if (ShowOnboardingRequest.IsRaised)
                {
                    Tracer.TraceMethodWarning($"{nameof(ShowOnboardingRequest)} already started");
                    return;
                }
                
                Action finishActionWithRegisterLink = onboardingParameters.OnFinishAction;
                // Delegate combination runs the caller's action first. If OnFinishAction is null,
                // the result is just the registration call.
                finishActionWithRegisterLink += ShowRegistrationFormWhenOnboardingComplete;
                
                Action delayActionWithRegisterLink = onboardingParameters.OnDelayAction;
                delayActionWithRegisterLink += ShowRegistrationFormWhenOnboardingComplete;
                
                // The with expression produces a copy, so the caller's parameters object keeps its
                // unwrapped actions.
                onboardingParameters = onboardingParameters with
                {
                    OnFinishAction = finishActionWithRegisterLink,
                    OnDelayAction = delayActionWithRegisterLink,
                };
                
                // The builder receives both the parameters and the advice number when creating the
                // OnboardingViewModel.
                ShowOnboardingRequest.Raise(_interactionObjectsBuilder
                    .With(onboardingParameters)
                    .With(startAdviceNumber)
                    .Build<OnboardingViewModel>());
            });
        }

        private void ContinueOnboarding(OnboardingParameters onboardingParameters)
        {
            Tracer.TraceMethodStart();
            // If GetLastAdviceNumber returns 3, the request starts at advice 3 instead of 1 as in
            // ShowOnboarding.
            RaiseOnboardingRequest(onboardingParameters, _onboardingAvailibilityProvider.Value.GetLastAdviceNumber());
        }

        /// <summary>
        /// Shows the feedback dialog directly when the Feedback agreement feature is allowed.
        /// Otherwise it opens the agreements window first and continues on the UI thread only if
        /// the user accepts. Declining shows nothing.
        /// </summary>
        private void ShowFeedbackDialog()
        {
            bool isAgreementFeatureAllowed = _agreementsInfoProvider.Value.IsAgreementFeatureAllowed(AgreementFeature.Feedback);
            if (isAgreementFeatureAllowed)
            {
                ShowFeedbackDialogInternal(_interactionObjectsBuilder.Build<MainWindow.Feedback.ShowFeedbackConfirmationObject>());
            }
            else
            {
                _viewNavigator
                    .Value
                    .ShowAcceptAgreementsWindow()
                    .ContinueOnUi(isAccepted =>
                    {
                        if (isAccepted)
                        {
                            ShowFeedbackDialogInternal(_interactionObjectsBuilder.Build<MainWindow.Feedback.ShowFeedbackConfirmationObject>());
                        }
                    });
            }
        }

        /// <summary>
        /// Same flow as ShowFeedbackDialog, but checked against FeedbackAboutPage and ending in the
        /// URL feedback dialog.
        /// </summary>
        private void ShowUrlFeedbackDialog()
        {
            bool isAgreementFeatureAllowed = _agreementsInfoProvider.Value.IsAgreementFeatureAllowed(AgreementFeature.FeedbackAboutPage);
            if (isAgreementFeatureAllowed)
            {
                ShowUrlFeedbackDialogInteral(_interactionObjectsBuilder.Build<MainWindow.Feedback.ShowUrlFeedbackConfirmationObject>());
            }
            else
            {
                _viewNavigator
                    .Value
                    .ShowAcceptAgreementsWindow()
                    .ContinueOnUi(isAccepted =>
                    {
                        if (isAccepted)
                        {
                            ShowUrlFeedbackDialogInteral(_interactionObjectsBuilder.Build<MainWindow.Feedback.ShowUrlFeedbackConfirmationObject>());
                        }
                    });
            }
        }

        /// <summary>
        /// The local handler detaches itself on the first Decided, so each raised dialog leads to
        /// at most one survey. The survey is raised only if IsConfirmed is true.
        /// </summary>
        private void ShowFeedbackDialogInternal(MainWindow.Feedback.ShowFeedbackConfirmationObject showFeedbackInteractionObject)
        {
            showFeedbackInteractionObject.Decided += OnDecided;
            ShowFeedbackRequest.Raise(showFeedbackInteractionObject);

            void OnDecided()
            {
                showFeedbackInteractionObject.Decided -= OnDecided;
                if (showFeedbackInteractionObject.IsConfirmed)
                {
                    ShowSatisfactionSurveyRequest.Raise(_interactionObjectsBuilder.Build<MainWindow.Feedback.ShowSatisfactionSurveyInteractionObject>());
                }
            }
        }

        /// <summary>
        /// Mirrors ShowFeedbackDialogInternal. A confirmed decision raises the thank-you request
        /// with a plain InteractionObject instead of a survey.
        /// </summary>
        private void ShowUrlFeedbackDialogInteral(MainWindow.Feedback.ShowUrlFeedbackConfirmationObject showUrlFeedbackConfirmationObject)
        {
            showUrlFeedbackConfirmationObject.Decided += OnDecided;
            ShowUrlFeedbackRequest.Raise(showUrlFeedbackConfirmationObject);

            void OnDecided()
            {
                showUrlFeedbackConfirmationObject.Decided -= OnDecided;
                if (showUrlFeedbackConfirmationObject.IsConfirmed)
                {
                    ShowFeedbackThankyouRequest.Raise(new InteractionObject());
                }
            }
        }

        /// <summary>
        /// The TaskCompletionSource carries the outcome of the asynchronous UI dispatch back to the
        /// caller. The task stays pending until Decided fires. If the window is already open it is
        /// cancelled, so an awaiting caller gets a TaskCanceledException.
        /// </summary>
        private Task ShowWhatsNewWindow(params WhatsNewFeatures[] promotingFeatures)
        {
            var taskCompletionSource = new TaskCompletionSource();
            Executers.InUiAsync(() =>
            {
                // The what's-new object travels on ShowTfuWizardRequest, so any object already
                // raised on that request causes cancellation.
                if (!ShowTfuWizardRequest.IsRaised)
                {
                    var whatsNewInteractionObject = _interactionObjectsBuilder
                        .With(promotingFeatures)
                        .Build<WhatsNewInteractionObject>();

                    Tracer.TraceInformation("Show WhatsNew window");

                    whatsNewInteractionObject.Decided += OnCompleted;
                    ShowTfuWizardRequest.Raise(whatsNewInteractionObject);

                    void OnCompleted()
                    {
                        Tracer.TraceInformation("WhatsNew window closed");
                        // Detaching before completing keeps a repeated Decided from calling
                        // SetResult a second time, which would throw.
                        whatsNewInteractionObject.Decided -= OnCompleted;
                        taskCompletionSource.SetResult();
                    }
                }
                else
                {
                    Tracer.TraceWarning("WhatsNew window already opened");
                    taskCompletionSource.SetCanceled();
                }
            });
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The notification handler is wrapped as a weak handler. The lambda passed alongside is
        /// what removes the wrapper from the event.
        /// </summary>
        private void SubscribeOnNotifications() =>
            _notificationsController.NotificationReceived += WeakEventHandler.Wrap<Action<NotificationType>>(
                OnNotificationReceived,
                eh => _notificationsController.NotificationReceived -= eh);

        /// <summary>
        /// Opens the dashboard and, in the callback given to ShowDashboard, picks by onboarding
        /// state. PostponedUntilProductRestart resumes at the last advice number with continue
        /// parameters. Finished restarts from advice 1 with empty parameters. Any other state shows
        /// nothing.
        /// </summary>
        private void ShowCustomOnboading()
        {
            _viewNavigator
            .Value
            .ShowDashboard(() =>
            {
                if (_onboardingAvailibilityProvider.Value.GetState() == OnboardingState.PostponedUntilProductRestart)
                {
                    ContinueOnboarding(_onboardingParametersBuilderProvider.Value.CreateContinueOnboardingParameters());
                }
                else if (_onboardingAvailibilityProvider.Value.GetState() == OnboardingState.Finished)
                {
                    ShowOnboarding(OnboardingParameters.Empty);
                }
            });
        }

        /// <summary>
        /// Called only from the module-load continuation, after the provider has been created.
        /// </summary>
        private void SubscribeOnIpmNews() => _ipmNewsProvider.Value.Changed += WeakEventHandler.Wrap(
            IpmNewsChangedHandler,
            eh => _ipmNewsProvider.Value.Changed -= eh);

        /// <summary>
        /// Passes a null news item and the shared empty purchase scenario to the navigator.
        /// </summary>
        private void ShowIpmNewsHandler() => _viewNavigator.Value.ShowNewsItem(null, EmptyPurchaseScenario.Instance, false);
        
        /// <summary>
        /// Logs both counts, then raises change notifications for both news flags so bindings
        /// re-read them.
        /// </summary>
        private void IpmNewsChangedHandler(object sender, EventArgs e)
        {
            Tracer.TraceMethodInfo($"IPM news changed state. News count: [{_ipmNewsProvider.Value.NewsCount}]," +
                $" unread news count: [{_ipmNewsProvider.Value.UnreadNewsCount}]");
            RaisePropertyChanged(nameof(HasIpmNews), nameof(HasUnreadIpmNews));
        }

        /// <summary>
        /// Added to both the finish and delay actions of every onboarding run, so the activation
        /// notification is requested whichever of the two fires.
        /// </summary>
        private void ShowRegistrationFormWhenOnboardingComplete()
        {
            Tracer.TraceMethodInfo("Opening registration form after onboarding is complete");
            _notificationsController.ShowNotification(NotificationType.Activate);
        }

        /// <summary>
        /// Fixes DependencyOverridesBuilder to InteractionObject over the given container and adds
        /// no members.
        /// </summary>
        private sealed class InteractionObjectsBuilder : DependencyOverridesBuilder<InteractionObject>
        {
            public InteractionObjectsBuilder(NorveVia.UI.Framework.IoC.IUnityContainer container) : base(container)
            {
            }
        }
    }
}
