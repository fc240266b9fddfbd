/*
 * Code-behind for two wizard pages; each constructor only loads its XAML markup. The second page's
 * class is sealed, so it cannot be derived from.
 */
namespace NorveVia.Ksde.UI.MainWindow.View
{
    public partial class RegionSelectionView : NorveVia.UI.Core.Visuals.Controls.Wizard.WizardPage
    {
        public RegionSelectionView()
        {
            InitializeComponent();
        }
    }

    public sealed partial class RegionSelectionWithConstraintView : NorveVia.UI.Core.Visuals.Controls.Wizard.WizardPage
    {
        public RegionSelectionWithConstraintView()
        {
            InitializeComponent();
        }
    }
}
