/*
 * Adds a dependency on application initialization to the license-dependent navigation item. The
 * item is shown, and its command enabled, only once the initialization service reports being
 * initialized. While active it listens for initialization state changes. On each change it uses
 * InUiAsync to raise IsVisible again and the command's CanExecuteChanged.
 */
using NorveVia.Ksde.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.UI.Framework.UiKit.Navigation;

using System.Windows;

using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public abstract class InitializationDependentNavigationViewModel<TView> : ActivationDependentNavigationItem<TView>
        where TView : FrameworkElement
    {
        private readonly InitializationService _initializationService;

        protected InitializationDependentNavigationViewModel(
            Regions regions,
            ViewLauncher viewLauncher,
            LicenseStateService licenseStateService,
            InitializationService initializationService)
            : base(regions, viewLauncher, licenseStateService)
        {
            Guard.ArgumentIsNotNull(initializationService, nameof(initializationService));

            _initializationService = initializationService; 
        }

        public override bool IsVisible => _initializationService.IsInitialized && base.IsVisible;

        public override void Activate()
        {
            _initializationService.InitializationStateChanged += OnReadinessStateChanged;

            // Makes the command query CanNavigate again now, since initialization may have
            // finished before this subscription existed.
            RaiseCommandCanExecuteChanged();

            base.Activate();
        }

        public override void Deactivate()
        {
            _initializationService.InitializationStateChanged -= OnReadinessStateChanged;

            base.Deactivate();
        }

        private void OnReadinessStateChanged(ReadinessState state)
        {
            // The state argument is ignored; both notifications read the service directly.
            InUiAsync(() => {

                RaisePropertyChanged(nameof(IsVisible));
                RaiseCommandCanExecuteChanged();
            });
        }

        protected override bool CanNavigate()
        {
            var isInitialized = _initializationService.IsInitialized;
            // Each evaluation is traced with the concrete item type name.
            Tracer.TraceInformation($"CanNavigate = {isInitialized} for {GetType().Name}");

            return isInitialized;
        }
    }
}
