/*
 * WPF user control whose constructor only builds its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.License.View
{
    public partial class PremiumCongratulationView : UserControl
    {
        public PremiumCongratulationView()
        {
            InitializeComponent();
        }
    }
}
