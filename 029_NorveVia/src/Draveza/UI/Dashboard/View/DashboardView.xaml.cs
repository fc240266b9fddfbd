/*
 * Hosts the dashboard content and passes activation, Prism navigation and window-shown statistics
 * calls on to whichever DataContext implements the matching interface. A private flag guards
 * Activate and Deactivate, so a repeated call is only traced and then ignored. Navigation and
 * statistics calls go straight through with null-conditional casts, so a DataContext without the
 * interface is skipped.
 */
using System.Windows.Controls;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.UI.Shell.Dashboard.Services;
using Prism.Regions;

namespace NorveVia.Kis.UI.Dashboard.View
{
    /// <summary>
    /// Interaction logic for DashboardView
    /// </summary>
    public partial class DashboardView : UserControl, IDashboardContent, IActivationAware, INavigationAware, IUiEventModifierForShown
    {
        /// <summary>
        /// Set by the first Activate even when the DataContext does not implement IActivationAware,
        /// so later Activate calls are skipped until Deactivate clears it.
        /// </summary>
        private bool _isActivated;

        public DashboardView()
        {
            Tracer = ComponentTracer.Get(this, false);
            InitializeComponent();
        }

        public void Activate()
        {
            if (_isActivated)
            {
                Tracer.TraceInformation("_isActivated is true, skip Activate");
            }
            else
            {
                if (DataContext is IActivationAware activationAware)
                {
                    Tracer.TraceInformation($"Activate DataContext {activationAware.GetType()}");
                    activationAware.Activate();
                }
                else
                {
                    Tracer.TraceInformation("DataContext is null, skip Activate");
                }

                _isActivated = true;
            }
        }

        public void Deactivate()
        {
            // Only a set flag leads to a forwarded Deactivate, so the DataContext gets at most one
            // Deactivate for each Activate that ran.
            var isActivated = _isActivated;
            if (isActivated)
            {
                (DataContext as IActivationAware)?.Deactivate();
                _isActivated = false;
                Tracer.TraceInformation("Deactivate");
            }
            else
            {
                Tracer.TraceInformation("_isActivated = false, Deactivate is skipped");
            }
        }

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            (DataContext as INavigationAware)?.OnNavigatedTo(navigationContext);
        }

        /// <summary>
        /// With no INavigationAware DataContext the result falls back to true, so Prism treats this
        /// existing view as the navigation target and reuses it.
        /// </summary>
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => (DataContext as INavigationAware)?.IsNavigationTarget(navigationContext) ?? true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            (DataContext as INavigationAware)?.OnNavigatedFrom(navigationContext);
        }

        public void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            (DataContext as IUiEventModifierForShown)?.ModifyWindowShownEvent(builder);
        }

        private ComponentTracer Tracer { get; }
    }
}
