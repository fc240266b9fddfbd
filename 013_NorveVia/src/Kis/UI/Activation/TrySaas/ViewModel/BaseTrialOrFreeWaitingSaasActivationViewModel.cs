/*
 * Base view model for the waiting screens of the trial-or-free activation flow. It reads the
 * requested tier from the shared holder once, at construction. While this view is the navigation
 * target and the free tier was requested, it turns off forward and back navigation on the
 * main-window controller. It turns both back on when the view is navigated away from.
 */
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Prism.Regions;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public abstract class BaseTrialOrFreeWaitingSaasActivationViewModel
        : BaseTrialOrFreeSaasActivationViewModel, INavigationAware
    {
        private readonly bool _isFreeTierRequested;
        private readonly MainWindowNavigationController _navigationController;

        protected BaseTrialOrFreeWaitingSaasActivationViewModel(
            TrialOrFreeSaasActivationHolder holder,
            MainWindowNavigationController navigationController)
        {
            Guard.ArgumentIsNotNull(holder);
            Guard.ArgumentIsNotNull(navigationController);

            _navigationController = navigationController;
            // The tier is captured only once, here, so later changes to holder.RequestedTier do
            // not change what the navigation hooks do.
            _isFreeTierRequested = holder.RequestedTier == RequestTier.Free;
            Trace.TraceInformation($"RequestedTier = {holder.RequestedTier}, IsFreeTierRequested = {_isFreeTierRequested}");
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse the existing instance for every navigation request
            // to this view instead of creating a new one.
            return true;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Trace.TraceInformation($"{GetType()}: OnNavigatedTo");
            if (_isFreeTierRequested)
            {
                // Both flags are cleared only for the free tier; for the trial tier the controller
                // is left as it was.
                _navigationController.IsNavigationEnabled = false;
                _navigationController.IsNavigationBackEnabled = false;
            }
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            Trace.TraceInformation($"{GetType()}: OnNavigatedFrom");
            if (_isFreeTierRequested)
            {
                // Both flags are set to true, not restored, so any value they had before
                // OnNavigatedTo is not brought back.
                _navigationController.IsNavigationEnabled = true;
                _navigationController.IsNavigationBackEnabled = true;
            }
        }
    }
}
