using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.ProgressTaskBar;
using NorveVia.Kis.UI.Services.DebuggingMechanisms;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Support;
using NorveVia.Platform.UI.Shell.FileShredderPlugin.ViewModel;
using NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;
using DispatcherPriority = System.Windows.Threading.DispatcherPriority;
using NorveVia.UI.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Eka.Extensions.Optional;

namespace NorveVia.Kis.UI.MainWindow.ViewModel
{
    /// <summary>
    /// Main window presentation model for DRAVEZA and DRALAZO.
    /// </summary>
    [UiEventStatistics(Send = Send.Always, StatisticsFeature = UiStatisticsFeature.MainWindow)]
    public abstract class MainWindowContainerViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// The main window visual state service.
        /// </summary>
        protected readonly Lazy<MainWindowVisualStateService> _mainWindowVisualStateService;
        
        /// <summary>
        /// Indicator that control is activated.
        /// </summary>
        private bool _isActivated = false;

        /// <summary>
        /// The debugging mechanisms service.
        /// </summary>
        private IDebuggingMechanismsService _debuggingMechanisms;

        /// <summary>
        /// Progress taskbar progress value.
        /// </summary>
        private double _progressValue;

        /// <summary>
        /// Progress taskbar state value.
        /// </summary>
        private TaskBarState _state;

        /// <summary>
        /// Show settings command.
        /// </summary>
        private DelegateCommand _showSettingsCommand;

        /// <summary>
        /// Indicates whether debugging mechanism is enabled.
        /// </summary>
        private bool _isDebuggingMechanismEnabled;

        /// <summary>
        /// Product name provider.
        /// </summary>
        private IProductNameProvider _productNameProvider;

        /// <summary>
        /// Progress taskbar service.
        /// </summary>
        private ProgressTaskBarService _progressTaskBarService;

        /// <summary>
        /// The settings saved notifier.
        /// </summary>
        private ISettingsSavedNotifier _settingsSavedNotifier;

        /// <summary>
        /// The main window help state service.
        /// </summary>
        private readonly Lazy<MainWindowHelpStateService> _mainWindowHelpStateService;

        /// <summary>
        /// The times provider.
        /// </summary>
        private readonly ITimesProvider _timesProvider;

        /// <summary>
        /// Gets a value indicating whether should hide my account command or not.
        /// </summary>
        /// <value>True if should hide.</value>
        public abstract bool ShouldHideShowMyAccountCommand { get; }

        /// <summary>
        /// Need to show TFU wizard request.
        /// </summary>
        /// <value>The need to show tfu wizard request.</value>
        public InteractionRequest ShowTfuWizardRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Gets settings saved request.
        /// </summary>
        /// <value>The request object.</value>
        public InteractionRequest SettingsSavedRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Gets a value indicating whether this instance is help visible.
        /// </summary>
        /// <value>The value indicating visibility of help.</value>
        public virtual bool IsHelpVisible => _mainWindowHelpStateService.Value.IsHelpVisible;

        /// <summary>
        /// Gets a value indicating whether this instance is URL feedback visible.
        /// </summary>
        /// <value>The value indicating visibility of URL feedback.</value>
        public bool IsUrlFeedbackVisible => ProductType.IsKart();

        /// <summary>
        /// Feedback confirmation request.
        /// </summary>
        /// <value>Confirmation request.</value>
        public ConfirmationRequest ShowFeedbackRequest { get; } = new ConfirmationRequest();

        /// <summary>
        /// Gets a value indicating whether this instance is debugging functionality available.
        /// </summary>
        /// <value>The value indicating availability of debugging functionality.</value>
        public bool IsDebuggingFunctionalityAvailable { get; private set; }

        /// <summary>
        /// Satisfaction survey feedback request.
        /// </summary>
        /// <value>Interaction request.</value>
        public InteractionRequest ShowSatisfactionSurveyRequest { get; } = new InteractionRequest();

        /// <summary>
        /// URL feedback confirmation request.
        /// </summary>
        /// <value>Confirmation request.</value>
        public ConfirmationRequest ShowUrlFeedbackRequest { get; } = new ConfirmationRequest();

        /// <summary>
        /// Shows beta feedback command.
        /// </summary>
        public DelegateCommand ShowBetaFeedbackCommand { get; private set; }

        /// <summary>
        /// Onboarding request.
        /// </summary>
        public InteractionRequest ShowOnboardingRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Onboarding was interrupted request.
        /// </summary>
        public InteractionRequest ShowOnboardingInterruptedRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Shows performance mode settings command.
        /// </summary>
        public DelegateCommand ShowPerformanceSettingsCommand { get; private set; }

        /// <summary>
        /// Shows feedback thank-you request.
        /// </summary>
        public InteractionRequest ShowFeedbackThankyouRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Gets a view-model for search.
        /// </summary>
        /// <value>View-model for search.</value>
        public MainWindowSearchViewModel SearchViewModel { get; private set; }

        /// <summary>
        /// Gets a value indicating whether is debugging mechanism enabled.
        /// </summary>
        /// <value>The value indicating whether the debugging mechanism is enabled or not.</value>
        public bool IsDebuggingMechanismEnabled 
        { 
            get => _isDebuggingMechanismEnabled; 
            private set
            {
                // Notifies only on a real change, so repeated state reports with the same status
                // do not churn bindings.
                if (_isDebuggingMechanismEnabled != value)
                {
                    _isDebuggingMechanismEnabled = value;
                    RaisePropertyChanged(nameof(IsDebuggingMechanismEnabled));
                }
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether kart help is visible.
        /// </summary>
        /// <value>The value indicating visibility of kart help.</value>
        public virtual bool IsKartHelpVisible => false;

        /// <summary>
        /// Gets a value indicating whether this instance has product information.
        /// </summary>
        /// <value>The value indicating availability of product information.</value>
        public bool HasProductInformation { get; private set; }

        /// <summary>
        /// Gets the information for current product.
        /// </summary>
        /// <value>The product information view model object or null.</value>
        public ProductInformationViewModel ProductInformationViewModel { get; private set; }

        /// <summary>
        /// Gets the show license debug window command.
        /// </summary>
        /// <value>The show license debug window command.</value>
        public ICommand ShowLicenseDebugWindow { get; protected set; }

        /// <summary>
        /// Product is KES based.
        /// </summary>
        public bool IsKesBased => ProductType.IsKesBased();

        /// <summary>
        /// Gets the selection menu item service.
        /// </summary>
        /// <value>Selection menu item service.</value>
        public ISelectionMenuItemService SelectionMenuItemService { get; }

        /// <summary>
        /// Gets value for file shredder.
        /// </summary>
        /// <value>File shredder view model.</value>
        public FileShredderPluginConnectorViewModel FileShredderViewModel { get; private set; }

        /// <summary>
        /// Gets a value indicating whether is menu panel visible.
        /// </summary>
        /// <value>The value indicating whether the menu panel is visible or not.</value>
        public bool IsMenuPanelVisible => NavigationItems?.Count > 0;

        /// <summary>
        /// Gets or sets progress value.
        /// </summary>
        /// <value>The progress value.</value>
        public double ProgressValue 
        { 
            get => _progressValue; 
            set
            {
                // An absolute difference at or below double.Epsilon is treated as no change, so
                // only bit-level differences are suppressed; e.g. 0.5 to 0.5 raises nothing, 0.5
                // to 0.51 raises.
                if (DoubleExtensions.NearlyZero(Math.Abs(value - _progressValue), double.Epsilon))
                {
                    return;
                }

                _progressValue = value;
                RaisePropertyChanged(nameof(ProgressValue));
            }
        }

        /// <summary>
        /// Gets or sets progress state.
        /// </summary>
        /// <value>The progress state.</value>
        public TaskBarState ProgressState
        {
            get => _state;
            set
            {
                // Same-value assignments return early to avoid redundant notifications from
                // repeated taskbar events.
                if (_state == value)
                {
                    return;
                }

                _state = value;
                RaisePropertyChanged(nameof(ProgressState));
            }
        }

        /// <summary>
        /// Gets the product information type.
        /// </summary>
        public ProductType ProductType { get; private set; }

        /// <summary>
        /// Gets show settings command.
        /// </summary>
        /// <value>The show settings command.</value>
        public ICommand ShowSettingsCommand => _showSettingsCommand;

        /// <summary>
        /// Gets the show support command.
        /// </summary>
        /// <value>The show support command.</value>
        public ICommand ShowSupportCommand { get; private set; }

        /// <summary>
        /// Gets the product title.
        /// </summary>
        /// <value>The product title.</value>
        public string ProductTitle { get; private set; }

        /// <summary>
        /// Gets the product title New line.
        /// </summary>
        /// <value>The product title with newline separator.</value>
        public string ProductTitleNewLine { get; private set; }

        /// <summary>
        /// Gets the navigation items.
        /// </summary>
        /// <value>The collection of navigation items.</value>
        public ReadOnlyObservableCollection<INavigationItem> NavigationItems { get; private set; }

        /// <summary>
        /// Gets the footer items.
        /// </summary>
        /// <value>The collection of footer items.</value>
        public ReadOnlyObservableCollection<INavigationItem> FooterItems { get; private set; }

        /// <summary>
        /// Gets show my account command.
        /// </summary>
        /// <value>The show my account command.</value>
        public ICommand ShowMyAccountCommand => null;

        /// <summary>
        /// Gets a value indicating whether this instance is header visible.
        /// </summary>
        /// <value>The value indicating visibility of header.</value>
        public bool IsHeaderVisible => _mainWindowVisualStateService.Value.IsHeaderVisible;

        /// <summary>
        /// Gets a value indicating whether this instance is footer visible.
        /// </summary>
        /// <value>The value indicating visibility of footer.</value>
        public bool IsFooterVisible => _mainWindowVisualStateService.Value.IsFooterVisible;

        /// <summary>
        /// Gets a value indicating whether this instance is transparent.
        /// </summary>
        /// <value>The value indicating transparent state.</value>
        public bool IsTransparent => _mainWindowVisualStateService.Value.IsTransparent;

        /// <summary>
        /// Gets visual type.
        /// </summary>
        /// <value>The <see cref="MainWindowVisualType"/> value indicating visual type.</value>
        public MainWindowVisualType VisualType => _mainWindowVisualStateService.Value.VisualType;

        /// <summary>
        /// Gets the timeout for the <see cref="SettingsSavedRequest"/> request.
        /// </summary>
        public TimeSpan SettingsSavedRequestTimeout => _timesProvider.GetTimeSpan(_timeId);

        /// <summary>
        /// The timeout for the <see cref="SettingsSavedRequest"/> request.
        /// </summary>
        private readonly TimeId _timeId = TimeId.SettingsSavedNotificationTimeout;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindowContainerViewModel"/> class.
        /// </summary>
        /// <param name="loadModulesStage">Load modules stage.</param>
        /// <param name="productType">Product information type.</param>
        /// <param name="progressTaskBarServiceInitializer">Progress taskbar service initializer.</param>
        /// <param name="windowNavigationController">Window navigation controller.</param>
        /// <param name="shellNavigationController">Shell navigation controller.</param>
        /// <param name="productNameProvider">Product name provider.</param>
        /// <param name="menuItemsProvider">Menu items provider.</param>
        /// <param name="debuggingMechanismsService">The debugging mechanisms service.</param>
        /// <param name="productInformationViewModel">View model of optional product information service.</param>
        /// <param name="mainWindowVisualStateService">Visual state service.</param>
        /// <param name="mainWindowHelpStateService">Help window interaction service.</param>
        /// <param name="mainWindowServicesInitializationStage">Main window services initialization stage.</param>
        /// <param name="mainWindowSearchFocusViewModel">Main window search focus.</param>
        /// <param name="settingsSavedNotifier">The settings saved Notifier.</param>
        /// <param name="selectionMenuItemService">Selection menu item service.</param>
        /// <param name="fileShredderViewModel">File shredder view model.</param>
        /// <param name="timesProvider">Times provider service.</param>
        protected MainWindowContainerViewModel(
            LoadModulesStage loadModulesStage,
            ProductType productType,
            ProgressTaskBarServiceInitializer progressTaskBarServiceInitializer,
            Func<IMainWindowNavigationController> windowNavigationController,
            Func<IShellMainWindowNavigationController> shellNavigationController,
            Func<IProductNameProvider> productNameProvider,
            Func<IMenuItemsProvider> menuItemsProvider,
            Func<IDebuggingMechanismsService> debuggingMechanismsService,
            Func<OptionalService<ProductInformationViewModel>> productInformationViewModel,
            Func<MainWindowVisualStateService> mainWindowVisualStateService,
            Func<MainWindowHelpStateService> mainWindowHelpStateService,
            IMainWindowServicesInitializationStage mainWindowServicesInitializationStage,
            Func<MainWindowSearchViewModel> mainWindowSearchFocusViewModel,
            Func<ISettingsSavedNotifier> settingsSavedNotifier,
            ISelectionMenuItemService selectionMenuItemService,
            FileShredderPluginConnectorViewModel fileShredderViewModel,
            ITimesProvider timesProvider)
            : base("MainWindow")
        {
            // All dependencies are checked up front, so a missing one fails at construction rather
            // than later inside a stage callback.
            Guard.ArgumentIsNotNull(progressTaskBarServiceInitializer);
            Guard.ArgumentIsNotNull(windowNavigationController);
            Guard.ArgumentIsNotNull(shellNavigationController);
            Guard.ArgumentIsNotNull(productNameProvider);
            Guard.ArgumentIsNotNull(menuItemsProvider);
            Guard.ArgumentIsNotNull(debuggingMechanismsService);
            Guard.ArgumentIsNotNull(productInformationViewModel);
            Guard.ArgumentIsNotNull(mainWindowVisualStateService);
            Guard.ArgumentIsNotNull(mainWindowHelpStateService);
            Guard.ArgumentIsNotNull(mainWindowServicesInitializationStage);
            Guard.ArgumentIsNotNull(fileShredderViewModel);
            Guard.ArgumentIsNotNull(mainWindowSearchFocusViewModel);
            Guard.ArgumentIsNotNull(timesProvider);
            Guard.ArgumentIsNotNull(settingsSavedNotifier);

            // The factories are wrapped in Lazy so each service is built on first use, and the
            // same instance then serves every property getter and event subscription.
            _mainWindowVisualStateService = new Lazy<MainWindowVisualStateService>(
                mainWindowVisualStateService);
            _mainWindowHelpStateService = new Lazy<MainWindowHelpStateService>(
                mainWindowHelpStateService);
            _timesProvider = timesProvider;
            ProductType = productType;
            SelectionMenuItemService =
                Guard.EnsureArgumentIsNotNull(selectionMenuItemService);

            // Navigation, menu, search and debugging dependencies are resolved only when this
            // stage continues, so every command, menu collection and SearchViewModel stays null
            // until then and bindings must tolerate that.
            mainWindowServicesInitializationStage.ContinueWith(() =>
                LazyInitialize(
                    windowNavigationController(),
                    shellNavigationController(),
                    productNameProvider(),
                    menuItemsProvider(),
                    debuggingMechanismsService(),
                    mainWindowSearchFocusViewModel,
                    fileShredderViewModel,
                    settingsSavedNotifier()));

            // Product information is resolved after modules load because it is an optional service
            // that a module may or may not register; HasProductInformation is false until this
            // callback runs.
            loadModulesStage.ContinueWith(() =>
            {
                var productInformation = productInformationViewModel();
                HasProductInformation = productInformation.IsAvailable;

                if (productInformation.IsAvailable)
                {
                    ProductInformationViewModel = productInformation.ServiceInstance;
                    // Initialize is queued to the UI thread because this continuation may run off
                    // the UI thread and the view model feeds bound properties.
                    InUiAsync(ProductInformationViewModel.Initialize);                   
                }

                // Both notifications are raised even when the service is unavailable, so the view
                // refreshes to the definite false/null state.
                RaisePropertyChanged(nameof(HasProductInformation));
                RaisePropertyChanged(nameof(ProductInformationViewModel));
            });

            // The taskbar service arrives through a callback, so ProgressValue and ProgressState
            // keep their defaults until InitProgressTaskBar runs.
            progressTaskBarServiceInitializer.InitializeAsync(InitProgressTaskBar);
        }

        /// <summary>
        /// Activates the container's view model.
        /// </summary>
        public void Activate()
        {
            // Subscribed here and removed in Deactivate, so timeout changes are reported only
            // while the window is active; a repeated Activate without Deactivate would subscribe
            // twice.
            _timesProvider.TimeChanged += OnTimesProviderTimeChanged;
            // Null-conditional calls because product information and search are set by later stage
            // callbacks and may not exist yet.
            ProductInformationViewModel?.Activate();
            SearchViewModel?.Activate();
            ActivateNavigationItems();
            // The flag is set last, after activating what exists, so LazyInitialize can tell it
            // must activate items that arrive later.
            _isActivated = true;
        }

        /// <summary>
        /// Deactivates the container's view model.
        /// </summary>
        public void Deactivate()
        {
            // Reverses Activate step by step; the flag is cleared so later lazy initialization
            // does not activate items on an inactive window.
            _timesProvider.TimeChanged -= OnTimesProviderTimeChanged;
            ProductInformationViewModel?.Deactivate();
            SearchViewModel?.Deactivate();
            DeactivateNavigationItems();
            _isActivated = false;
        }

        private void LazyInitialize(
            IMainWindowNavigationController navigationController,
            IShellMainWindowNavigationController shellNavigator,
            IProductNameProvider productTitleProvider,
            IMenuItemsProvider menuItemsProvider,
            IDebuggingMechanismsService debuggingService,
            Func<MainWindowSearchViewModel> mainWindowSearchFocusViewModel,
            FileShredderPluginConnectorViewModel fileShredderViewModel,
            ISettingsSavedNotifier settingsSavedNotifier)
        {
            SearchViewModel = mainWindowSearchFocusViewModel();
            _productNameProvider = productTitleProvider;
            _debuggingMechanisms = debuggingService;
            _settingsSavedNotifier = settingsSavedNotifier;
            ReadProductName();

            _showSettingsCommand = new DelegateCommand(
                () => shellNavigator.ShowSettingsPage(),
                () => navigationController.IsNavigationEnabled);

            ShowSupportCommand = new DelegateCommand(() => shellNavigator.ShowSupport());

            NavigationItems = menuItemsProvider.MenuItems;
            FooterItems = menuItemsProvider.FooterMenuItems;

            // Activate can run before this lazy initialization, when NavigationItems was still
            // null and nothing got activated; this catches up those items once the collections
            // exist.
            if (_isActivated)
            {
                Tracer.TraceInformation("Manual activation of navigation items");
                // Queued to the UI thread because the items are UI-bound and this method may run
                // on the initialization stage's thread.
                InUiAsync(ActivateNavigationItems);
            }

            // These subscriptions are made once and never removed, so they live as long as the
            // source services; only TimeChanged is tied to Activate and Deactivate.
            navigationController.IsNavigationEnabledChanged += OnIsNavigationEnabledChanged;
            _mainWindowVisualStateService.Value.StateChanged += (o, e) =>
                Executers.InUiSync(() =>
                {
                    RaisePropertyChanged(nameof(IsHeaderVisible));
                    RaisePropertyChanged(nameof(IsFooterVisible));
                });
            _mainWindowVisualStateService.Value.TypeChanged += (o, e) =>
                Executers.InUiSync(() => RaisePropertyChanged(nameof(VisualType)));
            _mainWindowHelpStateService.Value.StateChanged += (o, e) =>
                Executers.InUiSync(() => RaisePropertyChanged(nameof(IsHelpVisible)));
            _productNameProvider.ProductNameChanged += (o, e) =>
            {
                Tracer.TraceInformation("Product name changed");
                ReadProductName();
            };

            // Subscribed weakly, so the notifier does not keep this view model alive by its
            // handler.
            _settingsSavedNotifier.SubscribeWeakly(OnSettingsSaved);

            _debuggingMechanisms.DebuggingMechanismsStateChanged += UpdateDebuggingMechanismsState;
            // Availability is read once here; only IsDebuggingMechanismEnabled is refreshed on
            // state changes.
            IsDebuggingFunctionalityAvailable = _debuggingMechanisms.IsDebuggingFunctionalityAvailable;
            ShowBetaFeedbackCommand = new DelegateCommand(() => shellNavigator.ShowBetaFeedbackWindow());

            ShowPerformanceSettingsCommand = new DelegateCommand(
                () => shellNavigator.ShowPerformanceSettingsPage(),
                () => navigationController.IsNavigationEnabled);

            // Reads the initial state now, since the changed event reports only later transitions.
            UpdateDebuggingMechanismsState();

            FileShredderViewModel = fileShredderViewModel;

            // A blanket refresh because many properties were set above without individual
            // notifications.
            RaiseAllPropertiesChanged();
        }

        private void ReadProductName()
        {
            // Both title forms are read together so they always come from the same product name;
            // called again whenever the provider reports a change.
            ProductTitle = _productNameProvider.GetProductName();
            ProductTitleNewLine = _productNameProvider.GetProductName(ProductNameSettings.NameWithNewline);
            RaisePropertyChanged(nameof(ProductTitle));
            RaisePropertyChanged(nameof(ProductTitleNewLine));
        }

        private void UpdateDebuggingMechanismsState()
        {
            var state = _debuggingMechanisms.GetDebuggingMechanismsState();
            // Disabling still counts as enabled, so the indicator stays on until the transition
            // fully completes; Enabling does not count yet.
            IsDebuggingMechanismEnabled = state.Status == DebuggingMechanismsTransitionStatus.Enabled ||
                state.Status == DebuggingMechanismsTransitionStatus.Disabling;
        }

        private void OnIsNavigationEnabledChanged(object sender, EventArgs e)
        {
            // Both commands share the navigation-enabled predicate, so both are re-queried here.
            _showSettingsCommand.RaiseCanExecuteChanged();
            ShowPerformanceSettingsCommand?.RaiseCanExecuteChanged();
        }

        private void InitProgressTaskBar(ProgressTaskBarService progressTaskBarService)
        {
            _progressTaskBarService = progressTaskBarService;
            // Handlers read the service's current values rather than event args, so the latest
            // state wins even if events arrive out of order.
            _progressTaskBarService.StateChanged += (sender, args) => ProgressState = _progressTaskBarService.State;
            _progressTaskBarService.ProgressChanged +=
                (sender, args) => ProgressValue = _progressTaskBarService.Progress;
        }

        private void ActivateNavigationItems()
        {
            // Copied to a local before the null check so a concurrent reassignment cannot swap the
            // collection mid-call; items that are not IActivationAware are skipped.
            var navigationItems = NavigationItems;
            navigationItems?.ForEach(
                navigationItem => navigationItem.As<IActivationAware>().Do(
                    activationAware => activationAware.Activate()));

            var footerNavigationItems = FooterItems;
            footerNavigationItems?.ForEach(
                navigationItem => navigationItem.As<IActivationAware>().Do(
                    activationAware => activationAware.Activate()));
        }

        /// <summary>
        /// Mirrors ActivateNavigationItems for both the main and footer collections.
        /// </summary>
        private void DeactivateNavigationItems()
        {
            var navigationItems = NavigationItems;
            navigationItems?.ForEach(
                navigationItem => navigationItem.As<IActivationAware>().Do(
                    activationAware => activationAware.Deactivate()));

            var footerNavigationItems = FooterItems;
            footerNavigationItems?.ForEach(
                navigationItem => navigationItem.As<IActivationAware>().Do(
                    activationAware => activationAware.Deactivate()));           
        }

        private void OnTimesProviderTimeChanged(TimeId timeId)
        {
            // Only a change to the settings-saved timeout is relevant; other time ids are ignored.
            if (timeId == _timeId)
            {
                RaisePropertyChanged(nameof(SettingsSavedRequestTimeout));
            }
        }

        private void OnSettingsSaved(SettingsSavedNotificationTarget target)
        {
            // Only saves aimed at the main window trigger the notice; saves for any other target return without
            // raising it.
            if (target != SettingsSavedNotificationTarget.MainWindow)
            {
                return;
            }

            // The stack trace is logged to show which code path triggered the save notice.
            Tracer.TraceDebug($"OnSettingsSaved:{Environment.NewLine}{Environment.StackTrace}");
            // Raised on the UI thread because the notifier may call back from another thread and
            // the request drives a view interaction.
            InUiAsync(() => SettingsSavedRequest.Raise(this));
        }
    }
}
