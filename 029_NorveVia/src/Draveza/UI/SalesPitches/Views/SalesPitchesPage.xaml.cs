/*
 * Code-behind for the sales pitch page view; it only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SalesPitches.Views
{
    /// <summary>
    /// Interaction logic for SalesPitchesPageView.xaml
    /// </summary>
    public sealed partial class SalesPitchesPage : UserControl
    {
        public SalesPitchesPage()
        {
            InitializeComponent();
        }
    }
}
