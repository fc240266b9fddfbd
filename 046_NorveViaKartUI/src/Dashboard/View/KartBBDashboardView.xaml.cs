/*
 * Dashboard view that passes activation and Prism navigation calls on to its DataContext whenever
 * the view model implements the matching interface. A flag limits Activate and Deactivate to one
 * forwarded call per transition, so repeated calls do not reach the view model twice.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
using NorveVia.Platform.UI.Shell.Dashboard.Services;
using NorveVia.UI.Common;

using Prism.Regions;

using System.Windows.Controls;

namespace NorveVia.Kart.UI.Dashboard.View
{
    public sealed partial class KartBBDashboardView : UserControl, IDashboardContent, INavigationAware
    {
        /// <summary>
        /// True from a forwarded Activate until the next Deactivate, even when the DataContext is
        /// not activation-aware.
        /// </summary>
        private bool _isActivated;

        public KartBBDashboardView()
        {
            InitializeComponent();
        }

        public void Activate()
        {
            if (_isActivated) return;

            (DataContext as IActivationAware)?.Activate();
            _isActivated = true;
        }

        public void Deactivate()
        {
            if (!_isActivated) return;

            (DataContext as IActivationAware)?.Deactivate();
            _isActivated = false;
        }

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            (DataContext as INavigationAware)?.OnNavigatedTo(navigationContext);
        }

        /// <summary>
        /// When the view model is not navigation-aware, this returns true so Prism reuses this view
        /// instance for the request.
        /// </summary>
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) =>
            (DataContext as INavigationAware)?.IsNavigationTarget(navigationContext) ?? true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            (DataContext as INavigationAware)?.OnNavigatedFrom(navigationContext);
        }
    }
}
#pragma warning restore CS0108 // Member hides inherited member; missing new keyword
