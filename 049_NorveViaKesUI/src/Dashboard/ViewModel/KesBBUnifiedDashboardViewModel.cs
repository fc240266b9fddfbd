using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kes.UI.Dashboard.ViewModel;

/// <summary>
/// The product's BB dashboard, as Kart's: the product type is the one the container holds.
/// Hosts the swappable dashboard content and the status bar, passes activation to both and passes
/// Prism navigation on to the content when it handles navigation.
/// </summary>
public sealed class KesBBUnifiedDashboardViewModel
    : BaseViewModel,
        IBBUnifiedDashboardViewModel,
        INavigationAware
{
    private Option<Platform.UI.Shell.Dashboard.Services.IDashboardContent> _dashboardContent =
        Option<Platform.UI.Shell.Dashboard.Services.IDashboardContent>.None;

    private bool _isActivated;

    public KesBBUnifiedDashboardViewModel(KesStatusBarViewModel statusBarViewModel, ProductType productType)
        : base("MainWindow")
    {
        StatusBar = statusBarViewModel.EnsureArgumentIsNotNull();
        ProductType = productType;
    }

    public ProductType ProductType { get; }
    public IStatusBarViewModel StatusBar { get; private set; }

    public Platform.UI.Shell.Dashboard.Services.IDashboardContent DashboardContent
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

            // New content is activated even while this host is deactivated; Activate later does
            // not activate it again.
            _dashboardContent.Do(d => d.Activate());
            RaisePropertyChanged(nameof(DashboardContent));
        }
    }

    public void Activate()
    {
        // Activate and Deactivate only act on a state change, so repeated calls do not activate or
        // deactivate the status bar or content twice.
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

    void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
    {
        if (!_dashboardContent.HasValue || _dashboardContent.Value is not INavigationAware navAware)
        {
            return;
        }

        navAware.OnNavigatedTo(navigationContext);
    }

    bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
    {
        // With no content, or content that ignores navigation, this view is always reused as the
        // navigation target.
        if (!_dashboardContent.HasValue || _dashboardContent.Value is not INavigationAware navAware)
        {
            return true;
        }

        return navAware.IsNavigationTarget(navigationContext);
    }

    void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
    {
        if (!_dashboardContent.HasValue || _dashboardContent.Value is not INavigationAware navAware)
        {
            return;
        }

        navAware.OnNavigatedFrom(navigationContext);
    }
}
