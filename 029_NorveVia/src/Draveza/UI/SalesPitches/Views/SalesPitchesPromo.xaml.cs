using System.Windows.Controls;

namespace NorveVia.Kis.UI.SalesPitches.Views
{
    /// <summary>
    /// Interaction logic for SalesPitchesPromo.xaml
    /// </summary>
    public partial class SalesPitchesPromo : UserControl
    {
        /// <summary>
        /// This view adds nothing beyond the element tree built from its XAML.
        /// </summary>
        public SalesPitchesPromo()
        {
            InitializeComponent();
        }
    }
}
