/*
 * A button that holds a DashboardTiles value as a dependency property, so its template and
 * bindings can read it, and that takes its look from a style keyed to its own type.
 */
#nullable disable
using System.Windows;
using System.Windows.Controls;
using NorveVia.Ksde.UI.MainWindow;
using NorveVia.Ksde.UI.MainWindow.ViewModel;

namespace NorveVia.Ksde.UI.Controls.LicenseTile
{
    public class LicenseTile : Button
    {
        public static readonly DependencyProperty DashboardTilesProperty =
            DependencyProperty.Register(nameof(DashboardTiles), typeof(DashboardTiles), typeof(LicenseTile));

        static LicenseTile()
        {
            // Without this override the plain Button style would apply.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LicenseTile),
                new FrameworkPropertyMetadata(typeof(LicenseTile)));
        }

        public DashboardTiles DashboardTiles
        {
            get => (DashboardTiles)GetValue(DashboardTilesProperty);
            set => SetValue(DashboardTilesProperty, value);
        }
    }
}
