using NorveVia.Platform.UI.Shell.Dashboard.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using System.ComponentModel;
using NorveVia.UI.Platform.Services.ViewModel;

namespace NorveVia.Kis.UI.Dashboard.ViewModel
{
    /// <summary>
    /// This the main model of the BB-based dashboard.
    /// </summary>
    public interface IBBUnifiedDashboardViewModel : INotifyPropertyChanged, IActivationAware
    {
        /// <summary>
        /// Gets the type of the product.
        /// </summary>
        /// <value>
        /// The type of the product.
        /// </value>
        ProductType ProductType { get; }

        /// <summary>
        /// Gets the status bar view model.
        /// </summary>
        /// <value>
        /// The status bar view model.
        /// </value>
        IStatusBarViewModel StatusBar { get; }

        /// <summary>
        /// Gets or sets the dashboard content.
        /// </summary>
        /// <value>
        /// The dashboard content.
        /// </value>
        IDashboardContent DashboardContent { get; set; }
    }
}
