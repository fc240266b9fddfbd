/*
 * A WPF control that exposes a dashboard purchase-button view model as a bindable dependency
 * property and draws itself from a style keyed to its own type, so its look lives in a template
 * rather than in this class.
 */
using NorveVia.Kis.UI.Dashboard.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Dashboard.UserControls.DashboardPurchaseButton
{
    public class DashboardPurchaseButton : Control
    {
        static DashboardPurchaseButton()
        {
            // Registering inside the static constructor fills the static readonly field before any
            // instance can read it; the null default leaves the view model empty until one is set
            // or bound.
            DashboardPurchaseButtonViewModelProperty =
                DependencyProperty.Register(nameof(DashboardPurchaseButtonViewModel),
                    typeof(DashboardPurchaseButtonViewModel), typeof(DashboardPurchaseButton),
                    new PropertyMetadata(null));
            // Without this override WPF would look up the base Control style, and this control
            // would get no template of its own.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DashboardPurchaseButton),
                     new FrameworkPropertyMetadata(typeof(DashboardPurchaseButton)));

        }

        public static readonly DependencyProperty DashboardPurchaseButtonViewModelProperty; 

        public DashboardPurchaseButtonViewModel DashboardPurchaseButtonViewModel
        {
            // Reads and writes go through the dependency property system, so values supplied by
            // bindings or styles show up here.
            get => (DashboardPurchaseButtonViewModel)GetValue(DashboardPurchaseButtonViewModelProperty);
            set => SetValue(DashboardPurchaseButtonViewModelProperty, value);
        }
    }
}
