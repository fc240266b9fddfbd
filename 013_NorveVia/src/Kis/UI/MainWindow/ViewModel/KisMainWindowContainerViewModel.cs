/*
 * Extends the shell main window container view model with account details from a UCP service and
 * deferred display of the Tfu wizard. The constructor passes most dependencies to the base and
 * queues LazyInitialize as a continuation of the main window services initialization stage. Until
 * that stage runs, the service, rebranding and wizard fields stay unset, and the account
 * properties fall back to null or false. Once initialized, service events raise change
 * notifications for the account properties. ShowTfuWizard raises its interaction request only
 * while the footer is visible; otherwise it waits for one visual state change and retries.
 */
using NorveVia.Kis.UI.Common;
using System;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.DebuggingMechanisms;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.Notifications;
using NorveVia.Kis.UI.Support;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Visuals.Extensions;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.UI.Shell.FileShredderPlugin.ViewModel;
using NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection;
using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.UiKit.Extensions;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.MainWindow.ViewModel
{
    public sealed class KisMainWindowContainerViewModel : MainWindowContainerViewModel, INotificationsHandler
    {
        public KisMainWindowContainerViewModel(LoadModulesStage loadModulesStage,
                                               ProductType productType,
                                               ProgressTaskBarServiceInitializer progressTaskBarServiceInitializer,
                                               Func<IMainWindowNavigationController> windowNavigationController,
                                               Func<IShellMainWindowNavigationController> shellNavigationController,
                                               Func<Common.IProductNameProvider> productNameProvider,
                                               Func<MainWindow.Services.IMenuItemsProvider> menuItemsProvider,
                                               Func<UcpService> brinenoService,
                                               Func<IRebrandingParameters> rebrandingParameters,
                                               Func<IDebuggingMechanismsService> debuggingMechanismsService,
                                               Func<OptionalService<ProductInformationViewModel>> productInformationViewModel,
                                               Func<MainWindowVisualStateService> mainWindowVisualStateService,
                                               Func<MainWindowHelpStateService> mainWindowHelpStateService,
                                               IMainWindowServicesInitializationStage mainWindowServicesInitializationStage,
                                               Func<INotificationsInMainWindowLauncher> notificationsInMainWindowLauncher,
                                               Func<OptionalService<ITfuWizardController>> tfuAgreementsWizardViewModel,
                                               Lazy<OptionalService<IStartupAction>> startupAction,
                                               Func<MainWindowSearchViewModel> mainWindowSearchFocusViewModel,
                                               Func<ISettingsSavedNotifier> settingsSavedNotifier,
                                               ISelectionMenuItemService selectionMenuItemService,
                                               FileShredderPluginConnectorViewModel fileShredderViewModel,
                                               ITimesProvider timesProvider)
            : base(loadModulesStage, productType, progressTaskBarServiceInitializer, windowNavigationController,
                   shellNavigationController, productNameProvider, menuItemsProvider, debuggingMechanismsService,
                   productInformationViewModel, mainWindowVisualStateService, mainWindowHelpStateService,
                   mainWindowServicesInitializationStage, mainWindowSearchFocusViewModel, settingsSavedNotifier,
                   selectionMenuItemService, fileShredderViewModel, timesProvider)
        {
            // Only these two factories are checked here; both are invoked inside the continuation
            // below, so a null would otherwise surface only when the stage completes.
            brinenoService.ArgumentIsNotNull(nameof(brinenoService));
            notificationsInMainWindowLauncher.ArgumentIsNotNull(nameof(notificationsInMainWindowLauncher));

            // The service, shell navigator and notification launcher factories are invoked only
            // when the stage continues, not during construction; the rebranding, wizard and
            // startup factories are passed on uninvoked.
            mainWindowServicesInitializationStage.ContinueWith(() =>
                                                                   LazyInitialize(brinenoService(), rebrandingParameters, shellNavigationController(),
                                                                                  tfuAgreementsWizardViewModel, startupAction,
                                                                                  notificationsInMainWindowLauncher()));
        }

        /// <summary>
        /// Null until LazyInitialize has stored the service; kept current through the service event
        /// subscriptions made there.
        /// </summary>
        [PublicAPI]
        public string BrinenoAccount => _brinenoService?.OwnerId;

        /// <summary>
        /// True only for KspcEsmp when the rebranding factory exists and returns parameters that do
        /// not hide the account link, and the connection status counts as registered. A missing
        /// factory or null parameters make the comparison null == false, which is false; before
        /// initialization the status is the enum default.
        /// </summary>
        [PublicAPI]
        public bool CouldChangeBrinenoAccount => ProductType == ProductType.KspcEsmp &&
                                             _rebrandingParameters?.Invoke()?.ShouldHideMyAccountLink == false &&
                                             ( _brinenoService?.UcpConnectionStatus ?? default).IsRegistered();

        /// <summary>
        /// Runs once the services stage completes: it stores the deferred dependencies, builds the
        /// license command, attaches this view model as the notification handler and subscribes to
        /// service events. ShowTfuWizard relies on the fields assigned here.
        /// </summary>
        private void LazyInitialize(UcpService brinenoService, Func<IRebrandingParameters> rebrandingParameters,
                                    IShellMainWindowNavigationController shellNavigator,
                                    Func<OptionalService<ITfuWizardController>> tfuAgreementsWizardViewModel,
                                    Lazy<OptionalService<IStartupAction>> startupAction,
                                    INotificationsInMainWindowLauncher notificationsInMainWindowLauncher)
        {
            _brinenoService = brinenoService;
            _rebrandingParameters = rebrandingParameters;
            ShowLicenseDebugWindow = new DelegateCommand(() => shellNavigator.ShowLicenseAdditionalInfo());
            _startupAction = startupAction;
            _tfuAgreementsWizardViewModel = tfuAgreementsWizardViewModel;
            // Registers this instance through its INotificationsHandler implementation.
            notificationsInMainWindowLauncher.AttachHandler(this);

            // Connection status feeds both properties, since CouldChangeBrinenoAccount checks
            // registration.
            _brinenoService.ConnectionStatusChanged += (o, e) =>
            {
                RaisePropertyChanged(nameof(BrinenoAccount));
                RaisePropertyChanged(nameof(CouldChangeBrinenoAccount));
            };
            // Account changes affect only the account text; the new value is traced only through
            // its sensitive-traces form.
            _brinenoService.AccountChanged += (o, e) =>
            {
                Tracer.TraceInformation($"Brineno account changed to {e.Value.ToSensitiveTracesRepresentation()}");
                RaisePropertyChanged(nameof(BrinenoAccount));
            };
            _brinenoService.AccountActivationStatusChanged += (o, e) => RaisePropertyChanged(nameof(BrinenoAccount));
        }

        /// <summary>
        /// The checks run in order: the optional wizard must be available, and its request must not
        /// already be raised, so repeated calls while it is open do nothing. Then the footer must
        /// be visible; only then is the request raised.
        /// </summary>
        public void ShowTfuWizard()
        {
            var viewModel = _tfuAgreementsWizardViewModel();
            if (!viewModel.IsAvailable)
                return;

            if (ShowTfuWizardRequest.IsRaised)
                return;

            if (IsFooterVisible)
            {
                Tracer.TraceInformation("Main window - show tfu wizard");
                // Registered before Raise so the handler is in place when the wizard finishes; it
                // closes the request and then offers the startup window if that optional service
                // exists.
                viewModel.ServiceInstance.Finished += () =>
                {
                    ShowTfuWizardRequest.Close();
                    Tracer.TraceInformation("TfuWizard closed");
                    if (_startupAction.Value.IsAvailable)
                        _startupAction.Value.ServiceInstance.ShowStartupWindow(out _);
                };
                ShowTfuWizardRequest.Raise(viewModel.ServiceInstance);
                return;
            }

            // The handler below removes itself on the first state change and calls ShowTfuWizard
            // again, which subscribes anew if the footer is still hidden.
            Tracer.TraceInformation("TfuWizard notification: footer is not visible. Subscribe to visual state changes");

            //visual state service delay show of TfuWizard
            _mainWindowVisualStateService.Value.StateChanged += ShowTfuWizardOnVisualStateChanged;
        }

        /// <summary>
        /// Hidden when rebranding hides the account link or the product is BrinenoKis or BrinenoKisa, and
        /// always hidden for KspcEsmp. With no rebranding factory yet, the link is treated as not
        /// hidden.
        /// </summary>
        [PublicAPI]
        public override bool ShouldHideShowMyAccountCommand =>
            !(!(_rebrandingParameters?.Invoke()?.ShouldHideMyAccountLink ?? false) &&
              ProductType != ProductType.BrinenoKis &&
              ProductType != ProductType.BrinenoKisa) || ProductType == ProductType.KspcEsmp;

        private void ShowTfuWizardOnVisualStateChanged(object sender, EventArgs e)
        {
            _mainWindowVisualStateService.Value.StateChanged -= ShowTfuWizardOnVisualStateChanged;

            // Posts the retry through InUiAsync rather than running it inside the StateChanged
            // raise.
            InUiAsync(() =>
                      {
                          Tracer.TraceInformation("Try show tfu wizard on visual state changed");
                          ShowTfuWizard();
                      });
        }

        /// <summary>
        /// Null until LazyInitialize runs; every reader guards it with null-conditional access.
        /// </summary>
        [CanBeNull] private Func<IRebrandingParameters> _rebrandingParameters;
        [CanBeNull] private UcpService _brinenoService;
        /// <summary>
        /// Invoked without a null check in ShowTfuWizard, so that method must not run before the
        /// initialization stage has completed.
        /// </summary>
        private Func<OptionalService<ITfuWizardController>> _tfuAgreementsWizardViewModel;
        private Lazy<OptionalService<IStartupAction>> _startupAction;
    }
}
