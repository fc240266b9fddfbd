/*
 * Drives the license activation wizard by holding the current page view model and replacing it
 * whenever the activation flow reports a new stage: start, key-file selection, progress, errors or
 * finish. Each stage callback builds its page through the page factory and assigns it through
 * InUiAsync. The CurrentPage setter forwards navigated-from and navigated-to calls using the
 * navigation context saved in OnNavigatedTo. Navigating in attaches this object as the dispatcher
 * for the activation controller and opens the start page unless the bypass parameter is set;
 * navigating out clears the page, finishes the scenario and detaches. Activate and Deactivate pair
 * the subscriptions to license-state changes and the back button.
 */
using System.ComponentModel;
using System.Windows.Input;
using Prism.Regions;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
    public sealed class KesLicenseActivationWizardViewModel : BaseViewModel, IKesActivationStateChangeDispatcher, INavigationAware, IActivationAware, IMainWindowVisualStateAware, IRegionMemberHistoryLifetime
    {
        public KesLicenseActivationWizardViewModel(KesLicenseStateProvider licenseStateProvider, KesActivationController activationController, KesActivationPageFactory pageFactory, BackNavigationService backNavigationService, KesLicenseActivationContext context, RegionContextParametersRetriever parametersRetriever)
            : base("Activation")
        {
            Guard.ArgumentIsNotNull(licenseStateProvider, null, nameof(licenseStateProvider));
            Guard.ArgumentIsNotNull(activationController, null, nameof(activationController));
            Guard.ArgumentIsNotNull(pageFactory, null, nameof(pageFactory));
            Guard.ArgumentIsNotNull(backNavigationService, null, nameof(backNavigationService));
            Guard.ArgumentIsNotNull(context, null, nameof(context));
            Guard.ArgumentIsNotNull(parametersRetriever, null, nameof(parametersRetriever));

            _licenseStateProvider = licenseStateProvider;
            _activationController = activationController;
            _pageFactory = pageFactory;
            _backNavigationService = backNavigationService;
            _context = context;

            // The extracted flag decides in OnNavigatedTo whether the start page is opened
            // automatically.
            parametersRetriever.TryExtractParameter(BypassStartPageParameterName, out _bypassStartPage, "InnerMainWindowRegion");
            
            // The closing command can run only while a page is shown; OnWindowClosing may then
            // veto the close.
            OnWindowClosingCommand = new DelegateCommand<CancelEventArgs>(OnWindowClosing, e => CurrentPage != null);
        }

        public const string BypassStartPageParameterName = "bypassStartPage";
        private NavigationContext _currentNavigationContext;
        private KesLicenseActivationPageViewModelBase _currentPage;
        private readonly bool _bypassStartPage;
        private readonly KesLicenseStateProvider _licenseStateProvider;
        private readonly KesActivationController _activationController;
        private readonly KesActivationPageFactory _pageFactory;
        private readonly BackNavigationService _backNavigationService;
        private readonly KesLicenseActivationContext _context;

        public KesLicenseActivationPageViewModelBase CurrentPage
        {
            get
            {
                return _currentPage;
            }
            private set
            {
                // Assigning the same page again does nothing, so that page does not receive a
                // second OnNavigatedTo.
                if (Equals(_currentPage, value))
                {
                    return;
                }

                // The outgoing page is told it is being left, using the saved context; only pages
                // that implement INavigationAware are notified.
                _currentPage.As<INavigationAware>().Do(n => n.OnNavigatedFrom(_currentNavigationContext));

                _currentPage = value;

                if (_currentPage != null)
                {
                    _currentPage.As<INavigationAware>().Do(n => n.OnNavigatedTo(_currentNavigationContext));

                    // This dereferences the saved navigation context, so a non-null page may only
                    // be set after OnNavigatedTo has stored one.
                    _currentNavigationContext.NavigationService.Region.Context = null;
                }

                RaisePropertyChanged(nameof(CurrentPage));
                Tracer.TraceInformation($"Activation page is {_currentPage?.GetType().Name ?? "null"}");
            }
        }

        public ICommand OnWindowClosingCommand { get; }

        /// <summary>
        /// Returns false for IRegionMemberHistoryLifetime, so the wizard asks not to be kept in
        /// region history.
        /// </summary>
        public bool ShouldKeepInHistory => false;

        public void OnStart(string activationCode, bool suppressPreinstalledCodeActivation)
        {
            // InUiAsync defers the assignment, so the new page is set later through the UI
            // dispatch instead of inside this call.
            InUiAsync(() =>
            {
                CurrentPage = _pageFactory.CreateActivationStartPageViewModel(activationCode, suppressPreinstalledCodeActivation);
            });
        }

        public void OnKeyFileSelection()
        {
            InUiAsync(() =>
            {
                CurrentPage = _pageFactory.CreateActivationKeyFilePageViewModel();
            });
        }

        public void OnProgress()
        {
            InUiAsync(() =>
            {
                CurrentPage = _pageFactory.CreateActivationProgressPageViewModel();
            });
        }

        public void OnRecoverableError(ResultCode errorCode)
        {
            InUiAsync(() =>
            {
                CurrentPage = _pageFactory.CreateActivationRecoverableErrorPageViewModel(errorCode);
            });
        }

        public void OnFatalError(ResultCode errorCode)
        {
            InUiAsync(() =>
            {
                CurrentPage = _pageFactory.CreateActivationFatalErrorPageViewModel(errorCode);
            });
        }

        public void OnFinish(CheckInfoT checkInfo, LicenseCell licenseCell, bool isPrimary)
        {
            InUiAsync(() =>
            {
                CurrentPage = _pageFactory.CreateActivationEndPageViewModel(checkInfo, licenseCell, isPrimary);
            });
        }

        // INavigationAware

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Tracer.TraceInformation("Activation is started");

            _currentNavigationContext = navigationContext;
            // A page that already exists at this point also receives the new context.
            _currentPage.As<INavigationAware>().Do(n => n.OnNavigatedTo(navigationContext));

            // Registers this wizard with the context as the dispatcher for the activation
            // controller; OnNavigatedFrom undoes this with DetachDispatcher.
            _context.AttachDispatcher(_activationController, this);

            if (!_bypassStartPage)
            {
                Tracer.TraceInformation("Navigating to activation start page");
                // An empty code and no suppression open the start page without a supplied
                // activation code.
                OnStart(string.Empty, false);
            }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Clearing the page first lets it receive OnNavigatedFrom while the scenario is still
            // open and the dispatcher is still attached.
            CurrentPage = null;
            _context.FinishScenario();
            _context.DetachDispatcher(_activationController, this);

            Tracer.TraceInformation("Activation was done");
        }

        // IActivationAware

        public void Activate()
        {
            // Each Activate adds one handler to each event, so Activate and Deactivate must stay
            // paired or the handlers would run more than once.
            _licenseStateProvider.Changed += OnLicenseStateChanged;
            _backNavigationService.BackHandler += OnBackButton;
        }

        public void Deactivate()
        {
            _licenseStateProvider.Changed -= OnLicenseStateChanged;
            _backNavigationService.BackHandler -= OnBackButton;
        }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(
                MainWindowVisualState.ActivationFlow,
                this,
                visualType: MainWindowVisualType.VisualTree);
        }

        private void OnWindowClosing(CancelEventArgs e)
        {
            // Because the comparison is with false, a null page or a page that allows closing lets
            // the window close.
            if (_currentPage?.CanCloseActivation == false)
            {
                e.Cancel = true;
            }
        }

        private void OnLicenseStateChanged(object sender, DataEventArgs<CheckLicensesResult> e)
        {
            // Only a page that opts in is reset to the start page when licenses change; with no
            // page, nothing happens.
            if (_currentPage?.ShouldRestartActivationOnLicenseChange == true)
            {
                OnStart(string.Empty, false);
            }
        }

        private void OnBackButton(object sender, CancelEventArgs e)
        {
            // On a page that allows a restart, Back restarts the wizard instead of navigating
            // back; on other pages the event is left untouched.
            if (CurrentPage?.CanRestartActivation == true)
            {
                Tracer.TraceInformation("Restart activation instead of going back");
                // The stored code and the suppression flag are captured before FinishScenario
                // runs, and the fresh start page is then requested with them.
                string storedCode = _context.ActivationCode;
                bool suppressCheck = CurrentPage.SuppressPreinstalledCodeActivationOnActivationRestart;

                _context.FinishScenario();
                OnStart(storedCode, suppressCheck);
                // Setting Cancel reports to the back navigation service that this handler has
                // consumed the press.
                e.Cancel = true;
            }
        }
    }
}
