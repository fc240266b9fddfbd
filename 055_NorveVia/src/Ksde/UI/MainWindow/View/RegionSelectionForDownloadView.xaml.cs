/*
 * Code-behind for a wizard page that only loads its XAML-defined download region selection layout.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Ksde.UI.MainWindow.View
{
    public partial class RegionSelectionForDownloadView : WizardPage
    {
        public RegionSelectionForDownloadView()
        {
            InitializeComponent();
        }
    }
}
