using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Platform.UI.Shell.Dashboard.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Dashboard.ViewModel
{
    /// <summary>
    /// Hosts the Kes dashboard content (the tiles view) and the Kes status bar, and passes
    /// activation to both. The Kes content takes no navigation, so none is passed on.
    /// </summary>
    public sealed class KesBBUnifiedDashboardViewModel : BaseViewModel, IBBUnifiedDashboardViewModel
    {
        private Option<IDashboardContent> _dashboardContent = Option<IDashboardContent>.None;

        private bool _isActivated;

        public KesBBUnifiedDashboardViewModel(KesStatusBarViewModel statusBarViewModel)
            : base("MainWindow")
        {
            StatusBar = statusBarViewModel.EnsureArgumentIsNotNull();
        }

        public ProductType ProductType { get; } = ProductType.DaldarioEndpointSecurity;

        public IStatusBarViewModel StatusBar { get; private set; }

        public IDashboardContent DashboardContent
        {
            // With no content set yet, the getter returns null.
            get => _dashboardContent.UnwrapOrCreate(() => null);

            set
            {
                Tracer.TraceInformation("Set dashboard");
                Guard.AssertIsUiThread();

                // The old content is deactivated before the new one is stored and activated, so two
                // contents are never active together.
                _dashboardContent.Do(d => d.Deactivate());
                _dashboardContent = Option.Some(value!);

                _dashboardContent.Do(d => d.Activate());
                RaisePropertyChanged(nameof(DashboardContent));
            }
        }

        public void Activate()
        {
            // Repeated calls are ignored, so the status bar and content are never activated twice.
            if (_isActivated)
            {
                Tracer.TraceInformation("Dashboard is already activated");
                return;
            }

            _isActivated = true;
            StatusBar.Activate();
            _dashboardContent.Do(d => d.Activate());
        }

        public void Deactivate()
        {
            if (!_isActivated)
            {
                return;
            }

            _isActivated = false;
            StatusBar.Deactivate();
            _dashboardContent.Do(d => d.Deactivate());
        }
    }
}
