/*
 * Placeholder view model that the dashboard view binds to until the real one is built. Its status
 * bar is null and its activation methods do nothing.
 */
using NorveVia.Platform.UI.Shell.Dashboard.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.Dashboard.ViewModel;

public sealed class BBUnifiedDashboardViewModelStub : BaseViewModel, IBBUnifiedDashboardViewModel
{
    public BBUnifiedDashboardViewModelStub(ProductType productType)
    {
        ProductType = productType;
    }
    public ProductType ProductType { get; private set; }
    /// <summary>
    /// Null status bar, so no status-bar content is bound while the stub is the DataContext.
    /// </summary>
    public IStatusBarViewModel StatusBar { get => null; }

    public IDashboardContent DashboardContent { get; set; }

    public void Activate()
    {
    }

    public void Deactivate()
    {
    }
}
