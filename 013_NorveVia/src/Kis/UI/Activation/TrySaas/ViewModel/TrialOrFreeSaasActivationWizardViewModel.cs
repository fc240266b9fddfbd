/*
 * Hosts the trial-or-free SaaS activation wizard. It observes a TrialOrFreeSaasActivationHolder
 * and turns each state callback into a new child page view model, exposed as CurrentPage. Pages
 * come from TrialOrFreeSaasActivationViewModelFactory; for error, clock and success states, the
 * handler from the callback is injected into the page. The observer is attached when the region
 * navigates to the wizard. On navigating away, the observer is detached, activation is cancelled
 * and the page is cleared. When the Free tier is requested, success and cancel leave for the
 * downgraded-to-free flow, and the main window is asked for the popup state.
 */
using System;
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Activation.MasterLicenseDowngradedToFree.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;
using NorveVia.Kis.UI.MainWindow.Services;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public class TrialOrFreeSaasActivationWizardViewModel : BaseViewModel, ITrialOrFreeSaasActivationCallback,
        INavigationAware, IMainWindowVisualStateAware, IRegionMemberHistoryLifetime
    {
        private BaseViewModel _currentPage;
        private readonly TrialOrFreeSaasActivationHolder _trialOrFreeSaasHolder;
        private readonly MasterLicenseDowngradedToFreeHolder _masterLicenseDowngradedToFreeHolder;
        private readonly TrialOrFreeSaasActivationViewModelFactory _vmFactory;
        private readonly ShellNavigationController _shellNavigationController;
        private readonly ShowProductWindowStartupAction _startupAction;
        /// <summary>
        /// Saved in OnNavigatedTo, then passed to each child page's OnNavigatedTo and
        /// OnNavigatedFrom so the pages see the wizard's own navigation.
        /// </summary>
        private NavigationContext _currentNavigationContext;

        public TrialOrFreeSaasActivationWizardViewModel(
            TrialOrFreeSaasActivationHolder trialOrFreeSaasHolder,
            MasterLicenseDowngradedToFreeHolder masterLicenseDowngradedToFreeHolder,
            TrialOrFreeSaasActivationViewModelFactory vmFactory,
            ShellNavigationController shellNavigationController,
            ShowProductWindowStartupAction startupAction)
        {
            Guard.ArgumentIsNotNull(trialOrFreeSaasHolder, "trialOrFreeSaasHolder");
            Guard.ArgumentIsNotNull(masterLicenseDowngradedToFreeHolder, "masterLicenseDowngradedToFreeHolder");
            Guard.ArgumentIsNotNull(vmFactory, "vmFactory");
            Guard.ArgumentIsNotNull(startupAction, "startupAction");

            _trialOrFreeSaasHolder = trialOrFreeSaasHolder;
            _masterLicenseDowngradedToFreeHolder = masterLicenseDowngradedToFreeHolder;
            _vmFactory = vmFactory;
            _shellNavigationController = shellNavigationController;
            _startupAction = startupAction;
        }

        public bool ShouldKeepInHistory => false;

        public BaseViewModel CurrentPage
        {
            get { return _currentPage; }
            // Raising the change notification makes the bound view swap its content. Only
            // SetCurrentPage assigns this, inside the delegate it hands to InUiAsync.
            private set
            {
                _currentPage = value;
                RaisePropertyChanged("CurrentPage");
            }
        }

        /// <summary>
        /// Read from the holder on every access, not cached, so the Free-tier branches follow the
        /// holder's current request.
        /// </summary>
        public RequestTier RequestTier => _trialOrFreeSaasHolder.RequestedTier;
        public bool IsFreeTierRequested => RequestTier == RequestTier.Free;

        /// <summary>
        /// Pages for states without a handler are resolved from the container with no override.
        /// </summary>
        public void OnNotStarted()
        {
            SetCurrentPage<TrialOrFreeSaasActivationNotStartedViewModel>();
        }

        public void OnRequestingCode()
        {
            SetCurrentPage<TrialOrFreeSaasActivationRequestingCodeViewModel>();
        }

        public void OnActivating()
        {
            SetCurrentPage<TrialOrFreeSaasActivationActivatingViewModel>();
        }

        public void OnConnectionError(IRequestTierConnectionErrorHandler handler)
        {
            SetCurrentPage<TrialOrFreeSaasActivationConnectionErrorViewModel, IRequestTierConnectionErrorHandler>(handler);
        }

        public void OnActivationError(IRequestTierErrorHandler handler)
        {
            SetCurrentPage<TrialOrFreeSaasActivationActivationErrorViewModel, IRequestTierErrorHandler>(handler);
        }

        public void OnMachineTimeIsNotSynchronized(IRequestTierMachineTimeNotSynchronizedHandler handler)
        {
            SetCurrentPage<TrialOrFreeSaasActivationMachineTimeNotSynchronizedViewModel, IRequestTierMachineTimeNotSynchronizedHandler>(handler);
        }

        /// <summary>
        /// A Free request shows no success page. It ends the downgraded-to-free scenario first,
        /// then opens the startup window or dashboard. Any other tier shows the success page built
        /// from the handler.
        /// </summary>
        public void OnSuccess(IRequestTierSuccessHandler handler)
        {
            if (IsFreeTierRequested)
            {
                _masterLicenseDowngradedToFreeHolder.FinishScenario();
                _startupAction.ShowStartupWindowOrDashboard();
            }
            else
            {
                SetCurrentPage<TrialOrFreeSaasActivationSuccessViewModel, IRequestTierSuccessHandler>(handler);
            }
        }

        /// <summary>
        /// Cancel goes back to where the request started: the downgraded-to-free page for Free,
        /// otherwise the tier comparison with an empty purchase scenario.
        /// </summary>
        public void OnCanceled()
        {
            if (IsFreeTierRequested)
            {
                _shellNavigationController.ShowMasterLicenseDowngradedToFreePage();
            }
            else
            {
                _shellNavigationController.ShowSaasTierComparision(EmptyPurchaseScenario.Instance);
            }
        }

        /// <summary>
        /// The context is stored before the observer is attached, so pages created by later
        /// callbacks get it.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _currentNavigationContext = navigationContext;
            _trialOrFreeSaasHolder.AttachObserver(this);
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation request to this view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Order of teardown: stop observing and cancel, deactivate the holder if it is still
        /// running, then clear the page so the old page gets its own OnNavigatedFrom.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            CancelActivation();
            Deactivate();
            SetCurrentPage(() => null);
        }

        /// <summary>
        /// A Free request asks for the popup visual state; otherwise no state is given.
        /// </summary>
        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return IsFreeTierRequested ? 
                new MainWindowVisualStateConfiguration(MainWindowVisualState.Popup, this) :
                new MainWindowVisualStateConfiguration(null, this);
        }

        /// <summary>
        /// Detaches before cancelling, so callbacks the holder raises afterwards are not observed
        /// by this instance.
        /// </summary>
        private void CancelActivation()
        {
            _trialOrFreeSaasHolder.DetachObserver(this);
            _trialOrFreeSaasHolder.Cancellable.Cancel();
        }

        /// <summary>
        /// Calls Deactivate on the holder only while IsRunning reports true.
        /// </summary>
        private void Deactivate()
        {
            if (_trialOrFreeSaasHolder.IsRunning)
            {
                _trialOrFreeSaasHolder.DetachObserver(this);
                _trialOrFreeSaasHolder.Deactivate();
            }
        }

        /// <summary>
        /// The factory method group becomes the page factory, so the page is built later, inside
        /// the swap, not on the calling thread.
        /// </summary>
        private void SetCurrentPage<TPage>()
            where TPage : BaseTrialOrFreeSaasActivationViewModel
        {
            SetCurrentPage(_vmFactory.Create<TPage>);
        }

        /// <summary>
        /// The handler is captured by the closure and handed to the factory when the swap runs.
        /// </summary>
        private void SetCurrentPage<TPage, THandler>(THandler handler)
            where TPage : BaseTrialOrFreeSaasActivationViewModel<THandler>
            where THandler : class, IUnknownInterface
        {
            SetCurrentPage(() => _vmFactory.Create<TPage, THandler>(handler));
        }

        /// <summary>
        /// The whole swap runs in the delegate given to InUiAsync, including building the page.
        /// First the old page is told it is navigated from, then the new page is assigned, which
        /// notifies the view, and last the new page gets OnNavigatedTo with the stored context.
        /// Pages that do not implement INavigationAware are skipped in both steps.
        /// </summary>
        private void SetCurrentPage(Func<BaseTrialOrFreeSaasActivationViewModel> pageFactory)
        {
            InUiAsync(() =>
                      {
                          CurrentPage.As<INavigationAware>()
                                     .Do(n => n.OnNavigatedFrom(_currentNavigationContext));
                          CurrentPage = pageFactory();
                          CurrentPage.As<INavigationAware>()
                                     .Do(n => n.OnNavigatedTo(_currentNavigationContext));
                      });
        }
    }
}
