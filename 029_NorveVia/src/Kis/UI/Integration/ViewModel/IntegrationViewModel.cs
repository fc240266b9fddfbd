using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using ProductId = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct.Id;

namespace NorveVia.Kis.UI.Integration.ViewModel
{
    /// <summary>
    /// Integration screen of a companion product: it shows the screen the derived class picks for
    /// the product's installation state, and follows the state while active.
    /// </summary>
    public abstract class IntegrationViewModel : BaseViewModel, IActivationAware
    {
        private KlProductInstallationStateEvents _events;
        private BaseViewModel _stateViewModel;

        protected IntegrationViewModel(ProductId productId, IKlProductIntegrationServiceFactory integrationServiceFactory)
        {
            Guard.ArgumentIsNotNull(integrationServiceFactory);

            IntegrationService = integrationServiceFactory.CreateIntegrationService(productId);
        }

        public BaseViewModel StateViewModel
        {
            get => _stateViewModel;
            private set
            {
                (_stateViewModel as IActivationAware)?.Deactivate();
                _stateViewModel = value;
                RaisePropertyChanged(nameof(StateViewModel));
                (_stateViewModel as IActivationAware)?.Activate();
            }
        }

        protected IKlProductIntegrationService IntegrationService { get; }

        public virtual void Activate()
        {
            _events = IntegrationService.Subscribe();
            _events.InstallationStateChangedEvent += OnInstallationStateChanged;
            StateViewModel = GetStateViewModel(IntegrationService.GetInstallationState());
        }

        public virtual void Deactivate()
        {
            if (_events != null)
            {
                _events.InstallationStateChangedEvent -= OnInstallationStateChanged;
                _events.Dispose();
                _events = null;
            }

            (_stateViewModel as IActivationAware)?.Deactivate();
        }

        protected abstract ComponentTracer GetTracer();

        protected abstract BaseViewModel GetStateViewModel(KlProductInstallationState installationState);

        private void OnInstallationStateChanged(KlProductInstallationState state)
        {
            GetTracer().TraceInformation($"Installation state changed: {state.State}");
            InUiAsync(() => StateViewModel = GetStateViewModel(state));
        }
    }
}
